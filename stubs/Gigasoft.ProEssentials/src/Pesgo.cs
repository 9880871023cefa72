// Stand-in for the third-party chart library (a scientific graph control). It is a plain
// renderer: it keeps what its callers set and paints the data subsets as lines and the
// annotations (lines, rectangles, polygons, markers, text) in the axis ranges set. It does no
// scaling, zooming or user interaction of its own.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Gigasoft.ProEssentials.Enums;

namespace Gigasoft.ProEssentials
{
    public class Pesgo : Control
    {
        private const float MarkerSize = 10f;
        private const int MaxTicks = 20;

        private readonly PeAnnotation mPeAnnotation = new PeAnnotation();
        private readonly PeGrid mPeGrid = new PeGrid();
        private readonly List<PeSubset> mSubsets = new List<PeSubset>();
        private readonly List<PeGraphAnnotation> mGraphAnnotations = new List<PeGraphAnnotation>();

        public Pesgo()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.WhiteSmoke;
        }

        public PeAnnotation PeAnnotation
        {
            get { return mPeAnnotation; }
        }

        public PeGrid PeGrid
        {
            get { return mPeGrid; }
        }

        /// <summary>The data subsets, painted in order, each as a line through its points.</summary>
        public List<PeSubset> Subsets
        {
            get { return mSubsets; }
        }

        /// <summary>The graph annotations, painted in order over the subsets.</summary>
        public List<PeGraphAnnotation> GraphAnnotations
        {
            get { return mGraphAnnotations; }
        }

        /// <summary>
        /// Callers have to set these ranges, because the axes stay at 0 to 1 otherwise; this stub
        /// never sizes them from the data, unlike ProEssentials, which by default picks its axis
        /// ranges from the subsets.
        /// </summary>
        public double XMin { get; set; } = 0;
        public double XMax { get; set; } = 1;
        public double YMin { get; set; } = 0;
        public double YMax { get; set; } = 1;

        /// <summary>A second X scale along the top edge, running from TopXMin to TopXMax.</summary>
        public bool TopXShow { get; set; }
        public double TopXMin { get; set; }
        public double TopXMax { get; set; }
        public string TopXLabel { get; set; } = "";

        public string XAxisLabel { get; set; } = "";
        public string YAxisLabel { get; set; } = "";
        public string MainTitle { get; set; } = "";
        public string SubTitle { get; set; } = "";

        /// <summary>Background of the graph area inside the axes.</summary>
        public Color GraphBackColor { get; set; } = Color.White;

        /// <summary>
        /// Each paint draws directly from the properties, subsets and annotations as they are at
        /// that moment, so a change shows at the next repaint; this stub has no
        /// PeFunction.ReinitializeResetImage, which ProEssentials needs before changed properties
        /// take effect.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            g.SmoothingMode = SmoothingMode.AntiAlias;

            Font font = Font;
            float lineHeight = font.GetHeight(g) + 2;
            float top = 6;
            using (Font titleFont = new Font(font, FontStyle.Bold))
            using (StringFormat center = new StringFormat { Alignment = StringAlignment.Center })
            {
                if (!string.IsNullOrEmpty(MainTitle))
                {
                    g.DrawString(MainTitle, titleFont, Brushes.Black, new RectangleF(0, top, Width, lineHeight), center);
                    top += lineHeight;
                }
                if (!string.IsNullOrEmpty(SubTitle))
                {
                    g.DrawString(SubTitle, font, Brushes.Black, new RectangleF(0, top, Width, lineHeight), center);
                    top += lineHeight;
                }
            }
            if (TopXShow)
            {
                top += 2 * lineHeight + 4;
            }
            else
            {
                top += lineHeight / 2;
            }

            RectangleF area = new RectangleF(70, top, Width - 70 - 20, Height - top - 2 * lineHeight - 12);
            if (area.Width < 10 || area.Height < 10)
            {
                return;
            }

            using (SolidBrush back = new SolidBrush(GraphBackColor))
            {
                g.FillRectangle(back, area);
            }
            DrawGridAndScales(g, font, area, lineHeight);

            GraphicsState state = g.Save();
            g.SetClip(area);
            foreach (PeSubset subset in mSubsets)
            {
                DrawSubset(g, area, subset);
            }
            foreach (PeGraphAnnotation annotation in mGraphAnnotations)
            {
                DrawAnnotation(g, font, area, annotation);
            }
            DrawXAxisLines(g, font, area);
            g.Restore(state);

            g.DrawRectangle(Pens.Black, area.X, area.Y, area.Width, area.Height);
        }

        private void DrawGridAndScales(Graphics g, Font font, RectangleF area, float lineHeight)
        {
            using (Pen grid = new Pen(Color.FromArgb(60, Color.Gray)) { DashStyle = DashStyle.Dot })
            using (StringFormat center = new StringFormat { Alignment = StringAlignment.Center })
            using (StringFormat right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
            {
                double step = TickStep(XMin, XMax);
                foreach (double v in Ticks(XMin, XMax, step))
                {
                    float px = MapX(area, v);
                    g.DrawLine(grid, px, area.Top, px, area.Bottom);
                    g.DrawString(FormatValue(v, step, mPeGrid.Option.AxisNumericFormatX), font, Brushes.Black, px, area.Bottom + 3, center);
                }
                g.DrawString(XAxisLabel ?? "", font, Brushes.Black, area.X + area.Width / 2, area.Bottom + lineHeight + 5, center);

                step = TickStep(YMin, YMax);
                foreach (double v in Ticks(YMin, YMax, step))
                {
                    float py = MapY(area, v);
                    g.DrawLine(grid, area.Left, py, area.Right, py);
                    g.DrawString(FormatValue(v, step, mPeGrid.Option.AxisNumericFormatY), font, Brushes.Black, area.Left - 3, py, right);
                }
                if (!string.IsNullOrEmpty(YAxisLabel))
                {
                    GraphicsState state = g.Save();
                    g.TranslateTransform(4, area.Y + area.Height / 2);
                    g.RotateTransform(-90);
                    g.DrawString(YAxisLabel, font, Brushes.Black, 0, 0, center);
                    g.Restore(state);
                }

                if (TopXShow && TopXMax != TopXMin)
                {
                    // The top scale spans the same pixels as the bottom one, with its own values.
                    step = TickStep(TopXMin, TopXMax);
                    foreach (double v in Ticks(TopXMin, TopXMax, step))
                    {
                        float px = area.Left + (float)((v - TopXMin) / (TopXMax - TopXMin) * area.Width);
                        g.DrawLine(Pens.Black, px, area.Top - 3, px, area.Top);
                        g.DrawString(FormatValue(v, step, mPeGrid.Option.AxisNumericFormatX), font, Brushes.Black, px, area.Top - lineHeight - 1, center);
                    }
                    g.DrawString(TopXLabel ?? "", font, Brushes.Black, area.X + area.Width / 2, area.Top - 2 * lineHeight - 2, center);
                }
            }
        }

        private void DrawSubset(Graphics g, RectangleF area, PeSubset subset)
        {
            int count = Math.Min(subset.Count, Math.Min(subset.X.Length, subset.Y.Length));
            List<PointF> points = new List<PointF>(count);
            for (int i = 0; i < count; i++)
            {
                if (!float.IsNaN(subset.X[i]) && !float.IsInfinity(subset.X[i]) && !float.IsNaN(subset.Y[i]) && !float.IsInfinity(subset.Y[i]))
                {
                    points.Add(new PointF(MapX(area, subset.X[i]), MapY(area, subset.Y[i])));
                }
            }
            using (Pen pen = new Pen(subset.Color, subset.Width) { DashStyle = subset.DashStyle })
            {
                if (points.Count > 1)
                {
                    g.DrawLines(pen, points.ToArray());
                }
                else if (points.Count == 1)
                {
                    g.DrawEllipse(pen, points[0].X - 1, points[0].Y - 1, 2, 2);
                }
            }
        }

        private void DrawAnnotation(Graphics g, Font font, RectangleF area, PeGraphAnnotation annotation)
        {
            int count = Math.Min(annotation.X.Length, annotation.Y.Length);
            if (count == 0)
            {
                return;
            }
            PointF[] points = new PointF[count];
            for (int i = 0; i < count; i++)
            {
                points[i] = new PointF(MapX(area, annotation.X[i]), MapY(area, annotation.Y[i]));
            }
            using (Pen pen = new Pen(annotation.Color, annotation.Width))
            using (SolidBrush brush = new SolidBrush(annotation.Color))
            {
                switch (annotation.Shape)
                {
                    case GraphAnnotationShape.Line:
                        if (count > 1)
                        {
                            g.DrawLines(pen, points);
                        }
                        break;
                    case GraphAnnotationShape.Rectangle:
                        if (count > 1)
                        {
                            float x = Math.Min(points[0].X, points[1].X);
                            float y = Math.Min(points[0].Y, points[1].Y);
                            g.DrawRectangle(pen, x, y, Math.Abs(points[1].X - points[0].X), Math.Abs(points[1].Y - points[0].Y));
                        }
                        break;
                    case GraphAnnotationShape.Polygon:
                        if (count > 2)
                        {
                            g.DrawPolygon(pen, points);
                        }
                        else if (count == 2)
                        {
                            g.DrawLine(pen, points[0], points[1]);
                        }
                        break;
                    case GraphAnnotationShape.Text:
                        g.DrawString(annotation.Text ?? "", font, brush, points[0].X + 3, points[0].Y + 2);
                        break;
                    default:
                        g.FillPolygon(brush, Marker(annotation.Shape, points[0]));
                        if (!string.IsNullOrEmpty(annotation.Text))
                        {
                            g.DrawString(annotation.Text, font, brush, points[0].X + MarkerSize / 2 + 2, points[0].Y - font.GetHeight(g) - 2);
                        }
                        break;
                }
            }
        }

        /// <summary>A triangle whose tip is at the given point and which points in the shape's direction.</summary>
        private static PointF[] Marker(GraphAnnotationShape shape, PointF tip)
        {
            float s = MarkerSize;
            float h = s / 2;
            switch (shape)
            {
                case GraphAnnotationShape.TriangleUp:
                    return new[] { tip, new PointF(tip.X - h, tip.Y + s), new PointF(tip.X + h, tip.Y + s) };
                case GraphAnnotationShape.TriangleDown:
                    return new[] { tip, new PointF(tip.X - h, tip.Y - s), new PointF(tip.X + h, tip.Y - s) };
                case GraphAnnotationShape.TriangleLeft:
                    return new[] { tip, new PointF(tip.X + s, tip.Y - h), new PointF(tip.X + s, tip.Y + h) };
                default:
                    return new[] { tip, new PointF(tip.X - s, tip.Y - h), new PointF(tip.X - s, tip.Y + h) };
            }
        }

        private void DrawXAxisLines(Graphics g, Font font, RectangleF area)
        {
            PeLineAnnotation line = mPeAnnotation.Line;
            if (!line.XAxisShow || line.XAxis == null)
            {
                return;
            }
            for (int i = 0; i < line.XAxis.Count; i++)
            {
                float px = MapX(area, line.XAxis[i]);
                Color color = line.XAxisColor != null && i < line.XAxisColor.Count ? line.XAxisColor[i] : Color.Black;
                LineAnnotationType type = line.XAxisType != null ? line.XAxisType[i] : LineAnnotationType.Solid;
                using (Pen pen = new Pen(color) { DashStyle = type == LineAnnotationType.Dash ? DashStyle.Dash : DashStyle.Solid })
                using (SolidBrush brush = new SolidBrush(color))
                {
                    g.DrawLine(pen, px, area.Top, px, area.Bottom);
                    string text = line.XAxisText != null ? line.XAxisText[i] : null;
                    if (!string.IsNullOrEmpty(text))
                    {
                        g.DrawString(text, font, brush, px, area.Top + 2);
                    }
                }
            }
        }

        private float MapX(RectangleF area, double x)
        {
            double span = XMax - XMin;
            return Clamp(area.Left + (x - XMin) / (span == 0 ? 1 : span) * area.Width);
        }

        private float MapY(RectangleF area, double y)
        {
            double span = YMax - YMin;
            return Clamp(area.Bottom - (y - YMin) / (span == 0 ? 1 : span) * area.Height);
        }

        /// <summary>Keeps pixel coordinates of far-off points within what the graphics library can draw.</summary>
        private static float Clamp(double pixel)
        {
            if (double.IsNaN(pixel))
            {
                return 0;
            }
            return (float)Math.Max(-100000, Math.Min(100000, pixel));
        }

        /// <summary>The tick values from min to max at the given step, at most MaxTicks + 1 of them.</summary>
        private static List<double> Ticks(double min, double max, double step)
        {
            List<double> ticks = new List<double>();
            for (int n = 0; n <= MaxTicks; n++)
            {
                double v = Math.Ceiling(min / step) * step + n * step;
                if (v > max + step * 1e-6)
                {
                    break;
                }
                ticks.Add(v);
            }
            return ticks;
        }

        /// <summary>A step of 1, 2 or 5 times a power of ten that gives about five to ten ticks.</summary>
        private static double TickStep(double min, double max)
        {
            double span = Math.Abs(max - min);
            if (span == 0 || double.IsNaN(span) || double.IsInfinity(span))
            {
                return 1;
            }
            double raw = span / 8;
            double magnitude = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double normalized = raw / magnitude;
            return (normalized <= 1 ? 1 : normalized <= 2 ? 2 : normalized <= 5 ? 5 : 10) * magnitude;
        }

        private static string FormatValue(double value, double step, AxisNumericFormat format)
        {
            if (Math.Abs(value) < step * 1e-9)
            {
                value = 0;
            }
            if (format == AxisNumericFormat.Float)
            {
                return value.ToString("G5");
            }
            int decimals = Math.Max(0, Math.Min(6, (int)-Math.Floor(Math.Log10(step))));
            return value.ToString("F" + decimals);
        }
    }
}
