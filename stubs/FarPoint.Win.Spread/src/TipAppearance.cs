// Stand-in for the third-party library FarPoint.Win.Spread (spreadsheet grid), written only from
// how EasyTeach calls it. Look of text tips (stored only).

using System.Drawing;

namespace FarPoint.Win.Spread
{
    public class TipAppearance
    {
        public Color BackColor { get; set; }

        public Color ForeColor { get; set; }

        public Font Font { get; set; }
    }
}
