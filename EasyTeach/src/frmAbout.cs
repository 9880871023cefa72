using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace EasyTeach
{
    /// <summary>
    /// Product, version and copyright.
    /// </summary>
    public class frmAbout : Form
    {
        public frmAbout()
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            AssemblyCopyrightAttribute copyright = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyCopyrightAttribute));

            this.Text = "About " + Application.ProductName;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(300, 120);

            Label lbl = new Label();
            lbl.Text = Application.ProductName + "\r\nVersion " + Application.ProductVersion + "\r\n" + (copyright != null ? copyright.Copyright : "");
            lbl.SetBounds(15, 15, 270, 60);
            this.Controls.Add(lbl);

            Button ok = new Button();
            ok.Text = "OK";
            // With DialogResult set on the button and AcceptButton pointing at it, both a click
            // and the Enter key close the dialog with OK when it is shown modally.
            ok.DialogResult = DialogResult.OK;
            ok.SetBounds(210, 85, 75, 25);
            this.Controls.Add(ok);
            this.AcceptButton = ok;
        }
    }
}
