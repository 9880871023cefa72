using System.Windows.Forms;

namespace EasyTeach
{
    /// <summary>
    /// Report dialog (windows, band and statistics per curve, print). It belongs to the
    /// evaluation and is still a plain form.
    /// </summary>
    public class frmReport : Form
    {
        /// <summary>
        /// Drives the main form's status bar while the report is built (frmMain subscribes).
        /// </summary>
        public static event FrmMainUpdateStatusBarEventHandler UpdateFrmMainStatusBar;

        public frmReport()
        {
            this.Text = "Report";
            this.Name = "frmReport";
        }
    }
}
