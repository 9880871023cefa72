/*
 * Draws one device worker as an owner-drawn card: name and address, a coloured state box, both
 * live channel values and a small plot of the newest curve. Every value is read from the worker's
 * lock-guarded properties, so painting never waits for the device. UpdateFromWorker is the polling
 * hook: it invalidates only when the text key or the curve number has changed since the last call.
 * Selected only changes the background and border.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SELDAVIK.UserControlsForMonitor
{
    /// <summary>
    /// The overview panel of one device in UserControlMULTIMonitor: name and address, both live
    /// values, the state and a small picture of the last curve. A click selects the device.
    /// </summary>
    internal class DevicePanel : Control
    {
        private const int CurveHeight = 60;

        private readonly DeviceWorker mDeviceWorker;
        private bool mSelected;
        private string mShown = "";
        /// <summary>
        /// -1 differs from the first curve number a worker holds (0), so the first UpdateFromWorker
        /// always repaints.
        /// </summary>
        private int mShownCurveNumber = -1;

        public DevicePanel(DeviceWorker worker)
        {
            mDeviceWorker = worker;
            // OnPaint clears and redraws the whole surface; double buffering keeps that from
            // flickering, and ResizeRedraw repaints after a size change.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            Size = new Size(240, 150);
            Margin = new Padding(4);
            BackColor = Color.White;
            Font = new Font(FontFamily.GenericSansSerif, 9f);
            Cursor = Cursors.Hand;
        }

        public bool Selected
        {
            get { return mSelected; }
            set
            {
                if (mSelected != value)
                {
                    mSelected = value;
                    Invalidate();
                }
            }
        }

        /// <summary>Repaints when the worker polled something new since the last call (or always with force).</summary>
        public void UpdateFromWorker(bool force)
        {
            // The curve is not part of the text key and is tracked by its Number instead.
            string shown = Describe();
            int curveNumber = mDeviceWorker.Curve.Number;
            if (force || shown != mShown || curveNumber != mShownCurveNumber)
            {
                mShown = shown;
                mShownCurveNumber = curveNumber;
                Invalidate();
            }
        }

        private string Describe()
        {
            string state;
            Color color;
            UserControlEASYMonitor.StateText(mDeviceWorker, out state, out color);
            // The state colour is discarded, and channel names and units are not in the key, so a
            // change of unit alone shows only with force or with another change.
            return mDeviceWorker.Device.Name + "|" + mDeviceWorker.SampleX + "|" + mDeviceWorker.SampleY + "|" + state;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            DeviceWorker worker = mDeviceWorker;
            bool connected = worker.Connected;
            g.Clear(mSelected ? Color.FromArgb(220, 235, 255) : Color.White);

            string name = worker.Device.Name;
            using (Font bold = new Font(Font, FontStyle.Bold))
            {
                // An empty device name falls back to the address as the bold title.
                g.DrawString(string.IsNullOrEmpty(name) ? worker.IPAddress : name, bold, Brushes.Black, 6, 4);
            }
            g.DrawString(worker.IPAddress, Font, Brushes.DimGray, 6, 22);

            string stateText;
            Color stateColor;
            UserControlEASYMonitor.StateText(worker, out stateText, out stateColor);
            // The state box sits 6 px from the right edge, 90 by 34 px.
            Rectangle stateRect = new Rectangle(Width - 96, 4, 90, 34);
            using (SolidBrush brush = new SolidBrush(stateColor))
            {
                g.FillRectangle(brush, stateRect);
            }
            using (StringFormat center = new StringFormat())
            {
                center.Alignment = StringAlignment.Center;
                center.LineAlignment = StringAlignment.Center;
                g.DrawString(stateText, Font, Brushes.Black, stateRect, center);
            }

            // Without a connection the last samples are hidden behind "---" in grey.
            Brush valueBrush = connected ? Brushes.Black : Brushes.Gray;
            g.DrawString(worker.NameX + ": " + (connected ? worker.SampleX + " " + worker.UnitX : "---"), Font, valueBrush, 6, 44);
            g.DrawString(worker.NameY + ": " + (connected ? worker.SampleY + " " + worker.UnitY : "---"), Font, valueBrush, 6, 62);

            DrawCurve(g, worker.Curve, new Rectangle(6, Height - CurveHeight - 6, Width - 12, CurveHeight));

            // A selected panel gets a 3 px blue border instead of 1 px silver.
            using (Pen border = new Pen(mSelected ? Color.RoyalBlue : Color.Silver, mSelected ? 3 : 1))
            {
                g.DrawRectangle(border, 1, 1, Width - 3, Height - 3);
            }
        }

        private static void DrawCurve(Graphics g, CurveData curve, Rectangle area)
        {
            g.FillRectangle(Brushes.WhiteSmoke, area);
            // Only the shorter array's length is used; with fewer than two points the strip stays
            // empty, as DrawLines needs at least two.
            int count = Math.Min(curve.X.Length, curve.Y.Length);
            if (count < 2)
            {
                return;
            }
            float minX = float.MaxValue, maxX = float.MinValue, minY = float.MaxValue, maxY = float.MinValue;
            for (int i = 0; i < count; i++)
            {
                minX = Math.Min(minX, curve.X[i]);
                maxX = Math.Max(maxX, curve.X[i]);
                minY = Math.Min(minY, curve.Y[i]);
                maxY = Math.Max(maxY, curve.Y[i]);
            }
            // A flat series gets span 1 to avoid dividing by zero and is drawn along the bottom
            // (Y) or left edge (X).
            float spanX = maxX > minX ? maxX - minX : 1;
            float spanY = maxY > minY ? maxY - minY : 1;
            // Points are thinned to about one per pixel: 1000 points in a 228 px strip give step 4
            // and 250 points.
            int step = Math.Max(1, count / area.Width);
            PointF[] points = new PointF[(count + step - 1) / step];
            for (int i = 0, k = 0; i < count && k < points.Length; i += step, k++)
            {
                // Y is inverted because screen y grows downward: minY lands on Bottom - 1 and maxY
                // on area.Top.
                points[k] = new PointF(
                    area.Left + (curve.X[i] - minX) / spanX * (area.Width - 1),
                    area.Bottom - 1 - (curve.Y[i] - minY) / spanY * (area.Height - 1));
            }
            g.DrawLines(Pens.Red, points);
        }
    }
}
