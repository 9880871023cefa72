// Stand-in for the third-party control library DevComponents.DotNetBar: the style object behind
// TabControlPanel.Style and ProgressBarItem.BackgroundStyle.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevComponents.DotNetBar
{
    /// <summary>A colour held in an object, so that designer code can write Style.X.Color.</summary>
    public class ColorEx
    {
        public Color Color { get; set; } = Color.Empty;
    }

    public class ElementStyle
    {
        private eBorderType mBorder;
        private bool mHasBorder;

        public ColorEx BackColor1 { get; } = new ColorEx();
        public ColorEx BackColor2 { get; } = new ColorEx();
        public ColorEx BorderColor { get; } = new ColorEx();
        public eBorderSide BorderSide { get; set; }
        public int GradientAngle { get; set; }

        public eBorderType Border
        {
            get { return mBorder; }
            set
            {
                mBorder = value;
                mHasBorder = true;
            }
        }

        /// <summary>Fills the background (BackColor1 to BackColor2), if a background colour is set, and draws the border.</summary>
        internal void Paint(Graphics g, Rectangle r)
        {
            if (r.Width > 0 && r.Height > 0 && !BackColor1.Color.IsEmpty)
            {
                Color c2 = BackColor2.Color.IsEmpty ? BackColor1.Color : BackColor2.Color;
                using (LinearGradientBrush brush = new LinearGradientBrush(r, BackColor1.Color, c2, GradientAngle))
                {
                    g.FillRectangle(brush, r);
                }
            }
            PaintBorder(g, r);
        }

        private void PaintBorder(Graphics g, Rectangle r)
        {
            if (!mHasBorder || r.Width <= 0 || r.Height <= 0)
            {
                return;
            }
            eBorderSide sides = BorderSide == 0 ? eBorderSide.Left | eBorderSide.Right | eBorderSide.Top | eBorderSide.Bottom : BorderSide;
            Color c = BorderColor.Color.IsEmpty ? SystemColors.ControlDark : BorderColor.Color;
            if (mBorder == eBorderType.Etched)
            {
                System.Windows.Forms.Border3DSide s3 = 0;
                if ((sides & eBorderSide.Left) != 0) s3 |= System.Windows.Forms.Border3DSide.Left;
                if ((sides & eBorderSide.Right) != 0) s3 |= System.Windows.Forms.Border3DSide.Right;
                if ((sides & eBorderSide.Top) != 0) s3 |= System.Windows.Forms.Border3DSide.Top;
                if ((sides & eBorderSide.Bottom) != 0) s3 |= System.Windows.Forms.Border3DSide.Bottom;
                System.Windows.Forms.ControlPaint.DrawBorder3D(g, r, System.Windows.Forms.Border3DStyle.Etched, s3);
                return;
            }
            using (Pen pen = new Pen(c))
            {
                int right = r.Right - 1;
                int bottom = r.Bottom - 1;
                if ((sides & eBorderSide.Left) != 0) g.DrawLine(pen, r.Left, r.Top, r.Left, bottom);
                if ((sides & eBorderSide.Top) != 0) g.DrawLine(pen, r.Left, r.Top, right, r.Top);
                if ((sides & eBorderSide.Right) != 0) g.DrawLine(pen, right, r.Top, right, bottom);
                if ((sides & eBorderSide.Bottom) != 0) g.DrawLine(pen, r.Left, bottom, right, bottom);
            }
        }
    }
}
