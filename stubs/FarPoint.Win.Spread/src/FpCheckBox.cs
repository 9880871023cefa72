// Stand-in for the third-party library FarPoint.Win.Spread (spreadsheet grid), written only from
// how EasyTeach calls it. The check box editor handed out with ButtonClicked.

namespace FarPoint.Win
{
    /// <summary>
    /// The editing control of a check box cell. The grid passes it as
    /// EditorNotifyEventArgs.EditingControl with Checked holding the cell's new state.
    /// </summary>
    public class FpCheckBox : System.Windows.Forms.CheckBox
    {
    }
}
