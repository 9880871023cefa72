/*
 * Builds a fixed-size, centered dialog entirely in code: a colored header label repeating the
 * title, a message label, and OK and Cancel buttons whose DialogResult values end a ShowDialog
 * call with that result. The one-argument constructor chains to the three-argument one with the
 * localized error title and a red header, so both paths share one layout. AcceptButton and
 * CancelButton tie Enter and Escape to the two buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Industriemonitor
{
    /// <summary>
    /// A question or message box of the monitor: OK returns DialogResult.OK, Cancel returns
    /// DialogResult.Cancel. Callers hide buttonCancel to make an OK-only message.
    /// </summary>
    public class FormQuestionDialog : Form
    {
        public Button buttonCancel;
        private Button buttonOK;
        private Label labelHeader;
        private Label labelMessage;

        public FormQuestionDialog(string message)
            : this(Properties.Resources.txt_Error, message, Color.Red)
        {
        }

        public FormQuestionDialog(string title, string message, Color headerColor)
        {
            this.Text = title;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            // All bounds below are fixed pixels in this 460 by 220 client area: the header spans
            // the full width and is 40 high, and the two 100-wide buttons sit at y 164, OK from x
            // 236 to 336 and Cancel from 344, leaving an 8-pixel gap.
            this.ClientSize = new Size(460, 220);

            this.labelHeader = new Label();
            this.labelHeader.Text = title;
            this.labelHeader.BackColor = headerColor;
            this.labelHeader.Font = new Font(this.Font.FontFamily, 12f, FontStyle.Bold);
            this.labelHeader.TextAlign = ContentAlignment.MiddleLeft;
            this.labelHeader.SetBounds(0, 0, 460, 40);

            this.labelMessage = new Label();
            this.labelMessage.Text = message;
            this.labelMessage.SetBounds(16, 52, 428, 100);

            this.buttonOK = new Button();
            this.buttonOK.Text = "OK";
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.SetBounds(236, 164, 100, 40);

            this.buttonCancel = new Button();
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.SetBounds(344, 164, 100, 40);

            this.Controls.AddRange(new Control[] { this.labelHeader, this.labelMessage, this.buttonOK, this.buttonCancel });
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
        }
    }
}
