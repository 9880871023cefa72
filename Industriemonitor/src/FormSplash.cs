using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Industriemonitor
{
    /// <summary>
    /// Start screen, built and pumped by CApplicationContext on its own thread while the main
    /// thread builds FormMain. Mono draws text through libgdiplus/pango, which is not thread-safe:
    /// the splash therefore draws its text once, into a bitmap, in its constructor, shows only that
    /// image afterwards, and signals Shown once it is on screen; FormMain waits for that signal
    /// before it builds its own controls.
    /// </summary>
    public class FormSplash : Form
    {
        /// <summary>
        /// Set once the splash is shown (and its text drawn).
        /// </summary>
        internal static readonly ManualResetEvent SplashShown = new ManualResetEvent(false);

        private PictureBox pictureBoxSplash;

        public FormSplash()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(480, 240);

            Bitmap image = new Bitmap(480, 240);
            using (Graphics g = Graphics.FromImage(image))
            using (Font titleFont = new Font(FontFamily.GenericSansSerif, 24f, FontStyle.Bold))
            using (Font textFont = new Font(FontFamily.GenericSansSerif, 11f))
            {
                g.Clear(Color.SteelBlue);
                g.DrawRectangle(Pens.White, 0, 0, 479, 239);
                g.DrawString("Industriemonitor", titleFont, Brushes.White, 30f, 70f);
                g.DrawString("Version " + typeof(FormSplash).Assembly.GetName().Version.ToString(), textFont, Brushes.White, 34f, 125f);
                g.DrawString("Starting ...", textFont, Brushes.White, 34f, 190f);
            }

            this.pictureBoxSplash = new PictureBox();
            this.pictureBoxSplash.Dock = DockStyle.Fill;
            this.pictureBoxSplash.Image = image;
            this.Controls.Add(this.pictureBoxSplash);
        }

        /// <summary>
        /// Set to true by CApplicationContext when the form is used as the start screen.
        /// </summary>
        public bool IsSplash
        {
            set
            {
                this.TopMost = value;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            SplashShown.Set();
        }
    }
}
