/*
 * Window that shows an exception's full ToString text (type, message and stack trace) in a
 * scrollable, read-only, unwrapped box, with an OK button at the bottom. With a null exception the
 * title is shown as the text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Industriemonitor
{
    /// <summary>
    /// Last-chance error window: shows the exception that ended the start of the program.
    /// </summary>
    public class FormError : Form
    {
        private TextBox textBoxDetails;
        private Button buttonOK;

        public FormError(string title, Exception ex)
        {
            this.Text = title;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(640, 400);
            this.MinimizeBox = false;
            this.MaximizeBox = false;

            this.textBoxDetails = new TextBox();
            this.textBoxDetails.Multiline = true;
            this.textBoxDetails.ReadOnly = true;
            this.textBoxDetails.ScrollBars = ScrollBars.Both;
            this.textBoxDetails.WordWrap = false;
            this.textBoxDetails.Dock = DockStyle.Fill;
            // Each line feed of the exception text is replaced by Environment.NewLine for the
            // multiline box.
            this.textBoxDetails.Text = ex == null ? title : ex.ToString().Replace("\n", Environment.NewLine);

            this.buttonOK = new Button();
            this.buttonOK.Text = "OK";
            this.buttonOK.Dock = DockStyle.Bottom;
            this.buttonOK.Height = 40;
            this.buttonOK.DialogResult = DialogResult.OK;

            // The Fill box is added before the Bottom button, so the button takes its strip first
            // and the box fills the remaining space.
            this.Controls.Add(this.textBoxDetails);
            this.Controls.Add(this.buttonOK);
            // Enter presses OK, which closes the window with DialogResult.OK.
            this.AcceptButton = this.buttonOK;
        }
    }
}
