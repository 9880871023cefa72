using System.Windows.Forms;

namespace EasyTeach
{
    /// <summary>
    /// Table of the measured values (MDI child). The table itself belongs to the evaluation and
    /// is still a plain form.
    /// </summary>
    public class frmMeasData : Form
    {
        public frmMeasData()
        {
            this.Text = "Measured values";
            this.Name = "frmMeasData";
        }

        /// <summary>
        /// Called by Globals.UpdateForms when curves change.
        /// </summary>
        public void UpdateForm()
        {
        }
    }
}
