using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Industriemonitor
{
    /// <summary>
    /// Shows a text file: the help text of a dialog (FormMain.ShowHelp) or the log file.
    /// </summary>
    public class FormHelp : Form
    {
        private TextBox textBoxContent;
        private Button buttonClose;

        /// <param name="caller">The dialog the help is for; null when a plain file is shown.</param>
        /// <param name="filePath">The text file to show.</param>
        public FormHelp(Form caller, string filePath)
        {
            this.Text = caller != null ? caller.Text : Path.GetFileName(filePath);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(640, 480);

            this.textBoxContent = new TextBox();
            this.textBoxContent.Multiline = true;
            this.textBoxContent.ReadOnly = true;
            this.textBoxContent.ScrollBars = ScrollBars.Both;
            this.textBoxContent.SetBounds(8, 8, 624, 412);
            this.textBoxContent.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxContent.Text = ReadText(filePath);

            this.buttonClose = new Button();
            this.buttonClose.Text = "Close";
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.SetBounds(532, 428, 100, 44);
            this.buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonClose.Click += delegate { this.Close(); };

            this.Controls.Add(this.textBoxContent);
            this.Controls.Add(this.buttonClose);
            this.CancelButton = this.buttonClose;
            this.ActiveControl = this.buttonClose;
        }

        // The log may be open for writing by the logger: read it shared.
        private static string ReadText(string filePath)
        {
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
                return "";
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (StreamReader reader = new StreamReader(fs))
                return reader.ReadToEnd().Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
        }
    }
}
