/*
 * Dialog that edits the four axis limits of the measurement chart's user-defined scale. The
 * constructor fills each box from frmMeasGraph's stored user limits when the saved scale mode is
 * user-defined; otherwise it uses the bounds of frmMeasGraph.LastAutoRange, so editing starts from
 * what the chart last showed. OK parses all four boxes and accepts only strictly increasing
 * ranges. It then writes the limits to frmMeasGraph's static fields before asking
 * Globals.UpdateForms to refresh the chart form.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using EasyTeach.Properties;

namespace EasyTeach
{
    /// <summary>
    /// Axis range of the chart for the user-defined scale (toolbar: automatic scale off).
    /// </summary>
    public class frmMeasGraphSettings : Form
    {
        private TextBox txtXMin = new TextBox();
        private TextBox txtXMax = new TextBox();
        private TextBox txtYMin = new TextBox();
        private TextBox txtYMax = new TextBox();

        public frmMeasGraphSettings()
        {
            this.Text = "Chart scale";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(280, 190);

            bool user = Settings.Default.iScaleMode == (int)Analysis.eScaleMode.eScaleUserdefined;
            // Left and Right give the displacement range. Top and Bottom give the force range, and
            // Bottom is Top plus Height: a rectangle (0, -5, 20, 15) fills in -5 and 10.
            RectangleF r = frmMeasGraph.LastAutoRange;
            // Rows sit 30 pixels apart (10, 40, 70, 100), and the note and buttons below are
            // placed to match.
            AddRow("Displacement min", txtXMin, 10, user ? frmMeasGraph.UserXMin : r.Left);
            AddRow("Displacement max", txtXMax, 40, user ? frmMeasGraph.UserXMax : r.Right);
            AddRow("Force min", txtYMin, 70, user ? frmMeasGraph.UserYMin : r.Top);
            AddRow("Force max", txtYMax, 100, user ? frmMeasGraph.UserYMax : r.Bottom);

            Label note = new Label();
            note.Text = "Used while automatic scale is off.";
            note.SetBounds(10, 128, 260, 18);
            this.Controls.Add(note);

            Button ok = new Button();
            ok.Text = "OK";
            ok.SetBounds(110, 152, 75, 25);
            // OK has no DialogResult, so the dialog stays open until Ok_Click has validated the
            // input and set the result itself.
            ok.Click += Ok_Click;
            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.SetBounds(195, 152, 75, 25);
            this.Controls.Add(ok);
            this.Controls.Add(cancel);
            this.AcceptButton = ok;
            this.CancelButton = cancel;
        }

        private void AddRow(string text, TextBox box, int top, double value)
        {
            Label lbl = new Label();
            lbl.Text = text;
            lbl.SetBounds(10, top + 3, 140, 18);
            box.SetBounds(160, top, 110, 20);
            // G6 with the invariant culture keeps at most six significant digits and always uses a
            // period: 12.3456789 is shown as 12.3457, and TryRead reads it back.
            box.Text = value.ToString("G6", CultureInfo.InvariantCulture);
            this.Controls.Add(lbl);
            this.Controls.Add(box);
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            double x0, x1, y0, y1;
            // A box that fails to parse, or a min equal to or above its max, shows the warning and
            // keeps the dialog open with nothing stored.
            if (!TryRead(txtXMin, out x0) || !TryRead(txtXMax, out x1) || !TryRead(txtYMin, out y0) || !TryRead(txtYMax, out y1)
                || x1 <= x0 || y1 <= y0)
            {
                MessageBox.Show(this, "Enter numbers with min < max.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            frmMeasGraph.UserXMin = x0;
            frmMeasGraph.UserXMax = x1;
            frmMeasGraph.UserYMin = y0;
            frmMeasGraph.UserYMax = y1;
            // The static limits are written first, so the refreshed chart already sees them.
            Globals.UpdateForms((int)Forms.frmMeasGraph);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private static bool TryRead(TextBox box, out double value)
        {
            // A comma is turned into a period, so both "1,5" and "1.5" read as 1.5. An empty box
            // fails to parse.
            return double.TryParse(box.Text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }
    }
}
