/*
 * Draws the loaded curves, the mean curve, the tolerance band and the evaluation windows by hand
 * with GDI+ on a double-buffered control, and turns mouse gestures into zoom ranges or new
 * windows. Each paint runs DrawChart, which sets the pixel plot rectangle mPlot and the data range
 * mRange (from GetRange). ToPixel and ToData convert between the two using those fields, so mouse
 * handling works on the geometry left by the last paint. Events from frmMain and
 * frmAnalysisSettings switch modes or ask for a refresh, and UpdateForm rewrites the status label
 * and redraws. Placing a window writes into Analysis.arrMP85Fenster, recomputes the statistics and
 * notifies the other forms and the main menu.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using EasyTeach.Properties;

namespace EasyTeach
{
    /// <summary>
    /// MDI child that draws the loaded curves (x = displacement, y = force) with the mean curve,
    /// the evaluation windows and the tolerance band. Zoom by dragging a rectangle in zoom mode;
    /// automatic or user-defined scale; in window edit mode a click places the next free window.
    /// </summary>
    public class frmMeasGraph : Form
    {
        /// <summary>
        /// Used as the form's Name and as the prefix of the error text drawn when painting throws.
        /// </summary>
        private const string mClassName = "frmMeasGraph";

        /// <summary>
        /// Raised after the chart changed state that the main menu shows (windows, counters).
        /// </summary>
        public static event FrmMainUpdateMenuEventHandler UpdateFrmMainMenu;

        /// <summary>
        /// Axis range used when Settings.iScaleMode is user-defined (set by frmMeasGraphSettings).
        /// </summary>
        public static double UserXMin = 0;
        /// <summary>
        /// GetRange uses these values only when the maximum exceeds the minimum on both axes;
        /// otherwise it falls back to the automatic range.
        /// </summary>
        public static double UserXMax = 10;
        public static double UserYMin = 0;
        public static double UserYMax = 100;

        /// <summary>
        /// Range of the last automatic scale; frmMeasGraphSettings starts from it.
        /// </summary>
        public static RectangleF LastAutoRange = new RectangleF(0, 0, 10, 100);

        private ChartControl mChart;
        private Label mLabel;

        // Zoom ranges, newest last; empty = no zoom.
        private readonly List<RectangleF> mZoomStack = new List<RectangleF>();
        /// <summary>
        /// Pixel position of the press and the current drag rectangle, kept with positive size;
        /// DrawChart paints the rectangle while mDragging is set.
        /// </summary>
        private Point mDragStart;
        private Rectangle mDragRect;
        private bool mDragging;

        // Window edit mode: define by entry/exit (else by corner points); the entry point picked.
        private bool mByEntryExit;
        /// <summary>
        /// Set by the first click in entry/exit mode, and cleared by the second click and by
        /// switching the definition mode.
        /// </summary>
        private bool mEntryPicked;
        private PointF mEntryPoint;

        // Data range of the last drawing and the plot rectangle in pixels.
        private RectangleF mRange;
        /// <summary>
        /// mRange is in data units with Top as the smallest y and Bottom as the largest; ToPixel
        /// flips y so that larger values appear higher within mPlot.
        /// </summary>
        private Rectangle mPlot;

        public frmMeasGraph()
        {
            mLabel = new Label();
            mLabel.Dock = DockStyle.Top;
            mLabel.Height = 20;
            mLabel.TextAlign = ContentAlignment.MiddleLeft;
            mLabel.BackColor = Color.PapayaWhip;
            mLabel.ForeColor = SystemColors.HotTrack;

            mChart = new ChartControl();
            mChart.Dock = DockStyle.Fill;
            mChart.BackColor = Color.White;
            mChart.Paint += Chart_Paint;
            mChart.MouseDown += Chart_MouseDown;
            mChart.MouseMove += Chart_MouseMove;
            mChart.MouseUp += Chart_MouseUp;
            mChart.MouseClick += Chart_MouseClick;
            // Repaints after a size change so mPlot and the axis steps are recomputed for the new
            // size.
            mChart.Resize += (s, e) => mChart.Invalidate();

            // Docking is laid out from the last control in the collection to the first, so the
            // top-docked label takes its strip before the chart fills the rest.
            this.Controls.Add(mChart);
            this.Controls.Add(mLabel);
            this.Name = mClassName;
            this.Text = "Graph";
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.None;
            this.FormClosing += frmMeasGraph_FormClosing;
            this.Activated += frmMeasGraph_Activated;

            // These static events hold a reference to this form; Dispose removes the same six
            // handlers.
            frmMain.RefreshGraph += OnRefreshGraph;
            frmMain.UpdateFenstertypLabel += OnUpdateFenstertypLabel;
            frmMain.UpdateAnnotationMode += OnUpdateAnnotationMode;
            frmMain.SetZoomMode += OnSetZoomMode;
            frmMain.SetScaleMode += OnSetScaleMode;
            frmAnalysisSettings.RefreshGraph += OnRefreshGraph;

            UpdateLabel();
        }

        /// <summary>
        /// The main form raises the chart events without null checks, so the chart stays open
        /// (and subscribed) until the main form closes.
        /// </summary>
        private void frmMeasGraph_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close by the user is cancelled; closes started by the MDI parent or by
            // application shutdown go ahead.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The chart fills the MDI area; it stays behind the other child forms when clicked.
        /// </summary>
        private void frmMeasGraph_Activated(object sender, EventArgs e)
        {
            if (this.MdiParent != null && this.MdiParent.MdiChildren.Length > 1)
            {
                // BeginInvoke runs the reordering after the Activated event has returned; with no
                // other child there is nothing to keep in front.
                this.BeginInvoke(new MethodInvoker(KeepOthersInFront));
            }
        }

        private void KeepOthersInFront()
        {
            if (this.MdiParent == null)
            {
                return;
            }
            foreach (Form child in this.MdiParent.MdiChildren)
            {
                if (child != this && child.Visible)
                {
                    // Each visible sibling is raised above the chart; hidden forms keep their
                    // place.
                    child.BringToFront();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The handlers are removed when managed resources are released, so the static events
            // stop calling into a disposed form.
            if (disposing)
            {
                frmMain.RefreshGraph -= OnRefreshGraph;
                frmMain.UpdateFenstertypLabel -= OnUpdateFenstertypLabel;
                frmMain.UpdateAnnotationMode -= OnUpdateAnnotationMode;
                frmMain.SetZoomMode -= OnSetZoomMode;
                frmMain.SetScaleMode -= OnSetScaleMode;
                frmAnalysisSettings.RefreshGraph -= OnRefreshGraph;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Called by Globals.UpdateForms after curves, windows or modes changed.
        /// </summary>
        public void UpdateForm()
        {
            UpdateLabel();
            mChart.Invalidate();
        }

        #region Events from the main form
        private void OnRefreshGraph()
        {
            // The reference point is recalculated before the mean curve, and only when its change
            // flag is set.
            if (Analysis.RefPoint.ChangeFlag)
            {
                Analysis.RefPointCalc();
            }
            // Recomputes the mean curve and the file counters, which a project load changes after
            // the files were read.
            Analysis.CalcMeanGraph();
            // The file list and the data table are refreshed first, then this form redraws and the
            // main menu updates.
            Globals.UpdateForms((int)Forms.frmFileList | (int)Forms.frmMeasData);
            UpdateForm();
            RaiseUpdateFrmMainMenu();
        }

        private void OnUpdateFenstertypLabel()
        {
            UpdateForm();
        }

        private void OnUpdateAnnotationMode()
        {
            SetCursor();
            UpdateForm();
        }

        private void OnSetZoomMode(int mode)
        {
            // Undo drops the whole zoom history at once; any other zoom mode keeps it.
            if (mode == (int)Analysis.eSetZoomModus.eUndoZoom)
            {
                mZoomStack.Clear();
            }
            // A drag still in progress is dropped, so no leftover rectangle is drawn or applied
            // after the mode switch.
            mDragging = false;
            SetCursor();
            UpdateForm();
        }

        private void OnSetScaleMode()
        {
            // Clearing the zoom lets GetRange fall through to the newly chosen scale mode.
            mZoomStack.Clear();
            UpdateForm();
        }
        #endregion

        private static void RaiseUpdateFrmMainMenu()
        {
            // The delegate is copied first, so a handler removed between the null test and the
            // call cannot leave a null call.
            FrmMainUpdateMenuEventHandler handler = UpdateFrmMainMenu;
            if (handler != null)
            {
                handler();
            }
        }

        private void SetCursor()
        {
            // The cross cursor marks the modes in which a press on the plot zooms, drags a window
            // or picks a point.
            mChart.Cursor = (Globals.IsZoomMode || Analysis.IsFensterMode) ? Cursors.Cross : Cursors.Default;
        }

        private void UpdateLabel()
        {
            string text = frmReport.ModeText();
            if (Analysis.AuswModus != (int)Analysis.MP85AuswModus.eModusToleranzband)
            {
                text += "  |  window type: " + (Analysis.CurrFensterType == (int)Analysis.MP85FensterType.eFenTyp_Std ? "standard deviation" : "min/max");
            }
            if (Analysis.IsFensterMode)
            {
                // "(entry set)" is shown between the two clicks of PickEntryExit.
                text += mByEntryExit
                    ? "  |  edit mode (entry/exit): click the entry point, then the exit point" + (mEntryPicked ? " (entry set)" : "")
                    : "  |  edit mode (corner points): drag from corner to corner, or click for a default window";
            }
            if (Globals.IsZoomMode)
            {
                text += "  |  zoom: drag a rectangle";
            }
            if (mZoomStack.Count > 0)
            {
                text += "  |  zoomed";
            }
            mLabel.Text = text;
        }

        #region Scale
        /// <summary>
        /// The data range to draw: the zoom range, else the user range, else the range of the
        /// visible curves plus windows and band, with a margin.
        /// </summary>
        private RectangleF GetRange()
        {
            // The newest zoom takes priority over both scale modes; undo and a scale mode change
            // clear the stack.
            if (mZoomStack.Count > 0)
            {
                return mZoomStack[mZoomStack.Count - 1];
            }
            // A user range that is empty or inverted on either axis is ignored, and the automatic
            // range is used instead.
            if (Settings.Default.iScaleMode == (int)Analysis.eScaleMode.eScaleUserdefined && UserXMax > UserXMin && UserYMax > UserYMin)
            {
                return new RectangleF((float)UserXMin, (float)UserYMin, (float)(UserXMax - UserXMin), (float)(UserYMax - UserYMin));
            }

            // These start values let the first point set both ends; if there is no visible point
            // and no window, x0 stays above x1.
            double x0 = double.MaxValue, x1 = double.MinValue, y0 = double.MaxValue, y1 = double.MinValue;
            foreach (MP85File fi in MP85File.C85Files)
            {
                // Curves with Graph_Visible of zero or less are left out of the scale, as they are
                // left out of the drawing.
                if (fi.Graph_Visible <= 0)
                {
                    continue;
                }
                for (int i = 0; i < fi.xValues.Length; i++)
                {
                    double x = fi.xValues[i] + fi.xOffset;
                    x0 = Math.Min(x0, x); x1 = Math.Max(x1, x);
                    y0 = Math.Min(y0, fi.yValues[i]); y1 = Math.Max(y1, fi.yValues[i]);
                }
            }
            // Window rectangles widen the range so that a window away from the curves stays
            // visible; in tolerance band mode the list is empty.
            foreach (RectangleF w in GetWindowRects())
            {
                x0 = Math.Min(x0, w.Left); x1 = Math.Max(x1, w.Right);
                y0 = Math.Min(y0, w.Top); y1 = Math.Max(y1, w.Bottom);
            }
            // Nothing to scale: a fixed range of 0..10 by 0..100.
            if (x0 > x1)
            {
                return new RectangleF(0, 0, 10, 100);
            }
            // A zero span (one point or a flat curve) would make ToPixel divide by zero, so it is
            // widened to one unit; all x = 3 gives 2.5..3.5.
            if (x1 - x0 < 1e-9) { x0 -= 0.5; x1 += 0.5; }
            if (y1 - y0 < 1e-9) { y0 -= 0.5; y1 += 0.5; }
            // Adds 5% of the span on each side; x from 0 to 20 gives a margin of 1 and a range of
            // -1..21.
            double mx = (x1 - x0) * 0.05, my = (y1 - y0) * 0.05;
            return new RectangleF((float)(x0 - mx), (float)(y0 - my), (float)(x1 - x0 + 2 * mx), (float)(y1 - y0 + 2 * my));
        }

        private PointF ToPixel(double x, double y)
        {
            // Linear map of mRange onto mPlot. Example: range -1..21 (width 22), plot left 70 and
            // width 500: x = 10 gives 70 + 11 / 22 * 500 = 320.
            float px = mPlot.Left + (float)((x - mRange.Left) / mRange.Width * mPlot.Width);
            // y is measured up from mPlot.Bottom, so larger data values are drawn higher.
            float py = mPlot.Bottom - (float)((y - mRange.Top) / mRange.Height * mPlot.Height);
            return new PointF(px, py);
        }

        private PointF ToData(Point p)
        {
            // Inverse of ToPixel; it uses the mPlot and mRange of the last DrawChart, so it
            // matches the screen only after a paint at the current size.
            double x = mRange.Left + (double)(p.X - mPlot.Left) / mPlot.Width * mRange.Width;
            double y = mRange.Top + (double)(mPlot.Bottom - p.Y) / mPlot.Height * mRange.Height;
            return new PointF((float)x, (float)y);
        }

        private static double NiceStep(double span)
        {
            // Aims at about eight grid steps rounded to 1, 2, 5 or 10 times a power of ten.
            // Example: span 22 gives raw 2.75, mag 1, f 2.75, so a step of 2.
            double raw = span / 8;
            double mag = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double f = raw / mag;
            double nice = f < 1.5 ? 1 : f < 3 ? 2 : f < 7 ? 5 : 10;
            return nice * mag;
        }
        #endregion

        /// <summary>
        /// Active windows in data units: the min/max result when the evaluation set one, else the
        /// default window size around the window centre.
        /// </summary>
        private static List<RectangleF> GetWindowRects()
        {
            List<RectangleF> list = new List<RectangleF>();
            // Tolerance band mode has no windows, so neither the scale nor the drawing takes any
            // into account.
            if (Analysis.AuswModus == (int)Analysis.MP85AuswModus.eModusToleranzband)
            {
                return list;
            }
            for (int i = 0; i < Analysis.arrMP85Fenster.Length; i++)
            {
                if (Analysis.arrMP85Fenster[i].aktiveFlag)
                {
                    // Each active window adds two rectangles, the region it was defined with and
                    // the window it is rated by, since both are drawn.
                    list.Add(ToRectF(Analysis.GetFensterRegion(i)));
                    list.Add(ToRectF(Analysis.GetBewertungsFenster(i)));
                }
            }
            return list;
        }

        private static RectangleF ToRectF(RectangleD r)
        {
            // X0/Y0 become the origin and the differences the size, so Top is the lower y in data
            // units.
            return new RectangleF((float)r.X0, (float)r.Y0, (float)(r.X1 - r.X0), (float)(r.Y1 - r.Y0));
        }

        #region Drawing
        private void Chart_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                DrawChart(e.Graphics, mChart.Size);
            }
            catch (Exception ex)
            {
                // An exception while drawing shows as red text on the chart and does not leave the
                // paint handler.
                e.Graphics.DrawString(mClassName + ": " + ex.Message, this.Font, Brushes.Red, 5, 5);
            }
        }

        /// <summary>
        /// The chart as shown, drawn into a bitmap of the given size (for the report).
        /// </summary>
        public Bitmap GetChartBitmap(int width, int height)
        {
            // Drawing into the bitmap overwrites mPlot and mRange with values for this size; the
            // caller owns the returned Bitmap and disposes it.
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                DrawChart(g, new Size(width, height));
            }
            // The plot rectangle and range of the screen come back with the next paint.
            mChart.Invalidate();
            return bmp;
        }

        private void DrawChart(Graphics g, Size size)
        {
            g.Clear(Color.White);
            // Fixed margins: 70 px left and 20 right (width - 90), 15 px top and 45 bottom (height
            // - 60); at least 10 px keeps the plot drawable in a tiny window.
            mPlot = new Rectangle(70, 15, Math.Max(10, size.Width - 90), Math.Max(10, size.Height - 60));
            mRange = GetRange();
            // Only an unzoomed automatic scale is stored, so the settings dialog starts from the
            // full automatic view.
            if (mZoomStack.Count == 0 && Settings.Default.iScaleMode == (int)Analysis.eScaleMode.eScaleAutomatic)
            {
                LastAutoRange = mRange;
            }

            string xUnit = "", yUnit = "";
            // The axis units come from the first file; all curves are drawn on those axes.
            if (MP85File.C85Files.Count > 0)
            {
                MP85File first = (MP85File)MP85File.C85Files[0];
                xUnit = first.ChanInfo[0].Unit;
                yUnit = first.ChanInfo[1].Unit;
            }

            DrawAxes(g, xUnit, yUnit);

            Region oldClip = g.Clip;
            // Curves, band and windows are clipped to the plot; axes and the drag rectangle are
            // drawn outside the clip.
            g.SetClip(mPlot);
            g.SmoothingMode = SmoothingMode.AntiAlias;

            foreach (MP85File fi in MP85File.C85Files)
            {
                // DrawLines needs at least two points.
                if (fi.Graph_Visible <= 0 || fi.xValues.Length < 2)
                {
                    continue;
                }
                // A subset color that was never set is drawn gray.
                Color c = fi.Graph_SubsetColor.IsEmpty ? Color.Gray : fi.Graph_SubsetColor;
                // Curves whose ActiveFlag is FileInG get a 1.5 px pen, all others 1 px.
                using (Pen pen = new Pen(c, fi.ActiveFlag == (int)MP85File.eActiveFlag.FileInG ? 1.5f : 1f))
                {
                    // Inactive curves are drawn dashed, so they stand apart from the active ones.
                    if (fi.ActiveFlag != (int)MP85File.eActiveFlag.FileInG)
                    {
                        pen.DashStyle = DashStyle.Dash;
                    }
                    g.DrawLines(pen, ToPixels(fi.xValues, fi.yValues, fi.xOffset));
                }
            }

            // The mean curve is drawn without an x offset.
            if (Analysis.MeanCurveX.Length > 1)
            {
                using (Pen pen = new Pen(Color.Black, 2f))
                {
                    pen.DashStyle = DashStyle.Dot;
                    g.DrawLines(pen, ToPixels(Analysis.MeanCurveX, Analysis.MeanCurveY, 0));
                }
            }

            // The band is drawn before the windows, so the windows lie on top of it.
            DrawTolBand(g);
            DrawWindows(g);

            g.SmoothingMode = SmoothingMode.None;
            g.Clip = oldClip;

            // The drag rectangle is painted last and after the clip is restored, so it stays
            // visible when dragged past the edge of the plot.
            if (mDragging && mDragRect.Width > 0 && mDragRect.Height > 0)
            {
                using (Pen pen = new Pen(Color.DimGray))
                {
                    pen.DashStyle = DashStyle.Dash;
                    g.DrawRectangle(pen, mDragRect);
                }
            }
        }

        private PointF[] ToPixels(double[] xs, double[] ys, double xOffset)
        {
            PointF[] pts = new PointF[xs.Length];
            for (int i = 0; i < xs.Length; i++)
            {
                PointF p = ToPixel(xs[i] + xOffset, ys[i]);
                // Keeps GDI+ away from huge coordinates when zoomed far in.
                pts[i] = new PointF(Math.Max(-1e5f, Math.Min(1e5f, p.X)), Math.Max(-1e5f, Math.Min(1e5f, p.Y)));
            }
            return pts;
        }

        private void DrawAxes(Graphics g, string xUnit, string yUnit)
        {
            using (Pen grid = new Pen(Color.Gainsboro))
            using (Font font = new Font(FontFamily.GenericSansSerif, 8f))
            {
                double sx = NiceStep(mRange.Width);
                // The first line is the first multiple of the step not below the range start; the
                // small tolerance keeps the last line when rounding lands just past Right.
                // Example: range -1..21 with step 2 draws lines at 0, 2, ..., 20.
                for (double x = Math.Ceiling(mRange.Left / sx) * sx; x <= mRange.Right + sx * 1e-6; x += sx)
                {
                    float px = ToPixel(x, mRange.Top).X;
                    g.DrawLine(grid, px, mPlot.Top, px, mPlot.Bottom);
                    // A value within a millionth of a step of zero prints as "0", so leftover sums
                    // such as 1e-16 do not appear in scientific notation.
                    string s = Math.Abs(x) < sx * 1e-6 ? "0" : x.ToString("G6");
                    SizeF sz = g.MeasureString(s, font);
                    g.DrawString(s, font, Brushes.Black, px - sz.Width / 2, mPlot.Bottom + 3);
                }
                double sy = NiceStep(mRange.Height);
                // mRange.Top is the lowest y, so the horizontal lines run upward from the bottom
                // of the data range.
                for (double y = Math.Ceiling(mRange.Top / sy) * sy; y <= mRange.Bottom + sy * 1e-6; y += sy)
                {
                    float py = ToPixel(mRange.Left, y).Y;
                    g.DrawLine(grid, mPlot.Left, py, mPlot.Right, py);
                    string s = Math.Abs(y) < sy * 1e-6 ? "0" : y.ToString("G6");
                    SizeF sz = g.MeasureString(s, font);
                    g.DrawString(s, font, Brushes.Black, mPlot.Left - sz.Width - 3, py - sz.Height / 2);
                }
                g.DrawRectangle(Pens.Black, mPlot);

                string xLabel = "Displacement" + (xUnit.Length > 0 ? " [" + xUnit + "]" : "");
                SizeF xs = g.MeasureString(xLabel, font);
                g.DrawString(xLabel, font, Brushes.Black, mPlot.Left + (mPlot.Width - xs.Width) / 2, mPlot.Bottom + 20);

                string yLabel = "Force" + (yUnit.Length > 0 ? " [" + yUnit + "]" : "");
                // The y label is drawn rotated about a moved origin; Save and Restore bring back
                // the previous transform for the rest of the drawing.
                GraphicsState state = g.Save();
                SizeF ys = g.MeasureString(yLabel, font);
                // Moving the origin to the plot's vertical centre plus half the text width centres
                // the text, which after the -90 degree turn runs upward from that point.
                g.TranslateTransform(5, mPlot.Top + (mPlot.Height + ys.Width) / 2);
                g.RotateTransform(-90);
                g.DrawString(yLabel, font, Brushes.Black, 0, 0);
                g.Restore(state);
            }
        }

        /// <summary>
        /// Each active window: the area it was defined with (thin, dashed), the window the curves
        /// are rated by (the statistics box; bold) with its entry side (green) and exit side
        /// (red), and its number ("none" when no curve point lies in it).
        /// </summary>
        private void DrawWindows(Graphics g)
        {
            if (Analysis.AuswModus == (int)Analysis.MP85AuswModus.eModusToleranzband)
            {
                return;
            }
            using (Pen regionPen = new Pen(Color.SteelBlue, 1f))
            using (Pen pen = new Pen(Color.RoyalBlue, 2f))
            using (Pen entryPen = new Pen(Color.Green, 3f))
            using (Pen exitPen = new Pen(Color.Red, 3f))
            using (Font font = new Font(FontFamily.GenericSansSerif, 8f, FontStyle.Bold))
            {
                regionPen.DashStyle = DashStyle.Dash;
                for (int i = 0; i < Analysis.arrMP85Fenster.Length; i++)
                {
                    Analysis.MP85FensterTyp f = Analysis.arrMP85Fenster[i];
                    if (!f.aktiveFlag)
                    {
                        continue;
                    }
                    // ToPixelRect flips y, so each data rectangle becomes a screen rectangle with
                    // positive height.
                    RectangleF reg = ToPixelRect(Analysis.GetFensterRegion(i));
                    g.DrawRectangle(regionPen, reg.X, reg.Y, reg.Width, reg.Height);
                    RectangleF pr = ToPixelRect(Analysis.GetBewertungsFenster(i));
                    g.DrawRectangle(pen, pr.X, pr.Y, pr.Width, pr.Height);
                    // Sides 0..3 are left, right, bottom and top, as in DrawSide; a side with both
                    // bits set shows the red exit line over the green entry line, since exit is
                    // drawn second.
                    int[] codes = { f.BewResult.InOutPointNr1, f.BewResult.InOutPointNr2, f.BewResult.InOutPointNr3, f.BewResult.InOutPointNr4 };
                    for (int side = 0; side < 4; side++)
                    {
                        if ((codes[side] & Analysis.SideEntry) != 0)
                        {
                            DrawSide(g, entryPen, pr, side);
                        }
                        if ((codes[side] & Analysis.SideExit) != 0)
                        {
                            DrawSide(g, exitPen, pr, side);
                        }
                    }
                    string label = (i + 1).ToString() + (Analysis.HasFensterStatistik(i) ? "" : " none");
                    // The number sits just right of the top right corner of the rating window.
                    g.DrawString(label, font, Brushes.RoyalBlue, pr.Right + 2, pr.Top - 2);
                }
            }
        }

        private static void DrawSide(Graphics g, Pen pen, RectangleF r, int side)
        {
            switch (side)
            {
                // Side 0 is left, 1 right, 2 bottom, and 3 or any other value top, in screen
                // coordinates.
                case 0: g.DrawLine(pen, r.Left, r.Top, r.Left, r.Bottom); break;
                case 1: g.DrawLine(pen, r.Right, r.Top, r.Right, r.Bottom); break;
                case 2: g.DrawLine(pen, r.Left, r.Bottom, r.Right, r.Bottom); break;
                default: g.DrawLine(pen, r.Left, r.Top, r.Right, r.Top); break;
            }
        }

        private RectangleF ToPixelRect(RectangleD r)
        {
            // Taking the top left from (X0, Y1) and the bottom right from (X1, Y0) turns upward
            // data y into downward pixel y; the ±1e5 clamp keeps GDI+ coordinates bounded when
            // zoomed far in.
            PointF a = ToPixel(r.X0, r.Y1);
            PointF b = ToPixel(r.X1, r.Y0);
            return RectangleF.FromLTRB(Math.Max(-1e5f, a.X), Math.Max(-1e5f, a.Y), Math.Min(1e5f, b.X), Math.Min(1e5f, b.Y));
        }

        private void DrawTolBand(Graphics g)
        {
            double[,] band = Analysis.arrTolBandCurveData;
            // Nothing is drawn unless the band is flagged as set and its array exists.
            if (!Analysis.TolBandSetFlag || band == null)
            {
                return;
            }
            List<PointF> upper = new List<PointF>();
            List<PointF> lower = new List<PointF>();
            for (int i = 0; i <= band.GetUpperBound(0); i++)
            {
                // Rows whose x, upper y and lower y are all zero are left out of the band.
                if (band[i, 0] == 0 && band[i, 1] == 0 && band[i, 2] == 0)
                {
                    continue;
                }
                upper.Add(ToPixel(band[i, 0], band[i, 1]));
                lower.Add(ToPixel(band[i, 0], band[i, 2]));
            }
            // Two base points are needed both for an area and for DrawLines.
            if (upper.Count < 2)
            {
                return;
            }
            // The outline runs along the upper limit and back along the lower limit to close the
            // polygon: upper u1, u2, u3 and lower l1, l2, l3 give u1, u2, u3, l3, l2, l1.
            List<PointF> outline = new List<PointF>(upper);
            for (int i = lower.Count - 1; i >= 0; i--)
            {
                outline.Add(lower[i]);
            }
            // Alpha 40 of 255 lets curves under the band show through.
            using (Brush fill = new SolidBrush(Color.FromArgb(40, Color.DarkRed)))
            using (Pen pen = new Pen(Color.DarkRed, 1.5f))
            {
                g.FillPolygon(fill, outline.ToArray());
                g.DrawLines(pen, upper.ToArray());
                g.DrawLines(pen, lower.ToArray());
            }
        }
        #endregion

        #region Mouse: zoom rectangle and window placement
        private void Chart_MouseDown(object sender, MouseEventArgs e)
        {
            // Presses with other buttons or outside the plot are ignored, which also leaves right
            // clicks to Chart_MouseClick.
            if (e.Button != MouseButtons.Left || !mPlot.Contains(e.Location))
            {
                return;
            }
            // Zoom mode takes precedence over window mode; in window mode only corner-point
            // definition drags, while entry/exit definition works with single clicks.
            if (Globals.IsZoomMode || (Analysis.IsFensterMode && !mByEntryExit))
            {
                mDragging = true;
                mDragStart = e.Location;
                mDragRect = Rectangle.Empty;
            }
            else if (Analysis.IsFensterMode)
            {
                PickEntryExit(ToData(e.Location));
            }
        }

        private void Chart_MouseMove(object sender, MouseEventArgs e)
        {
            if (!mDragging)
            {
                return;
            }
            // Min and Max give a rectangle of positive size whichever way the mouse moves.
            mDragRect = Rectangle.FromLTRB(Math.Min(mDragStart.X, e.X), Math.Min(mDragStart.Y, e.Y),
                                           Math.Max(mDragStart.X, e.X), Math.Max(mDragStart.Y, e.Y));
            mChart.Invalidate();
        }

        private void Chart_MouseUp(object sender, MouseEventArgs e)
        {
            if (!mDragging)
            {
                return;
            }
            mDragging = false;
            // A movement of 4 px or less on either axis counts as a click, not a rectangle.
            bool isRect = mDragRect.Width > 4 && mDragRect.Height > 4;
            // Pixel bottom left becomes data minimum a, and pixel top right becomes data maximum
            // b, because pixel y grows downward.
            PointF a = ToData(new Point(mDragRect.Left, mDragRect.Bottom));
            PointF b = ToData(new Point(mDragRect.Right, mDragRect.Top));
            if (Globals.IsZoomMode)
            {
                // A click in zoom mode changes nothing.
                if (isRect)
                {
                    mZoomStack.Add(RectangleF.FromLTRB(a.X, a.Y, b.X, b.Y));
                }
            }
            else if (isRect)
            {
                // Corner points: top left, top right, bottom right, bottom left.
                PlaceWindow(Analysis.BewModusEckpunkte, new PointF(a.X, b.Y), new PointF(b.X, b.Y), new PointF(b.X, a.Y), new PointF(a.X, a.Y));
            }
            else
            {
                // A click in corner-point mode passes the press point as all four corners.
                PointF p = ToData(mDragStart);
                PlaceWindow(Analysis.BewModusEckpunkte, p, p, p, p);
            }
            UpdateForm();
        }

        /// <summary>
        /// Entry/exit definition: the first click sets the entry point, the second the exit point
        /// and places the window between them.
        /// </summary>
        private void PickEntryExit(PointF p)
        {
            if (!mEntryPicked)
            {
                mEntryPoint = p;
                mEntryPicked = true;
                UpdateForm();
                return;
            }
            mEntryPicked = false;
            // A second click at the same x as the entry places nothing, and the next click starts
            // a new entry.
            if (Math.Abs(p.X - mEntryPoint.X) > 0)
            {
                // Corners 3 and 4 repeat the exit and the entry, so the centre (p1 + p3) / 2 in
                // PlaceWindow is the midpoint between entry and exit.
                PlaceWindow(Analysis.BewModusEinAustritt, mEntryPoint, p, p, mEntryPoint);
            }
            UpdateForm();
        }

        /// <summary>
        /// Places the first inactive window (manual type). Corner points p1..p4 (top left, top
        /// right, bottom right, bottom left; all equal for a default-size window at that point),
        /// or for entry/exit p1 = entry and p2 = exit point. Its statistics follow at once.
        /// </summary>
        private void PlaceWindow(int modus, PointF p1, PointF p2, PointF p3, PointF p4)
        {
            // Only the first inactive slot is filled; when every slot is active, nothing is
            // placed.
            for (int i = 0; i < Analysis.arrMP85Fenster.Length; i++)
            {
                if (Analysis.arrMP85Fenster[i].aktiveFlag)
                {
                    continue;
                }
                // A new MP85FensterTyp replaces the slot, so the slot's earlier settings and
                // results are not kept; only Xsigma is carried over.
                Analysis.MP85FensterTyp f = new Analysis.MP85FensterTyp();
                f.FensterNr = i;
                f.aktiveFlag = true;
                f.Type = 1;
                // An earlier Xsigma below 1 (0.5 or 0, for example) becomes 1, while 3 is kept.
                f.Xsigma = Analysis.arrMP85Fenster[i].Xsigma >= 1 ? Analysis.arrMP85Fenster[i].Xsigma : 1;
                f.BewResult.Modus = modus;
                f.BewResult.Point1 = Pt(p1);
                f.BewResult.Point2 = Pt(p2);
                f.BewResult.Point3 = Pt(p3);
                f.BewResult.Point4 = Pt(p4);
                // The window centre is the midpoint of corners 1 and 3, rounded to three decimals;
                // corners (2, 50) and (4, 30) give (3, 40).
                f.xValue = Math.Round((p1.X + p3.X) / 2, 3);
                f.yValue = Math.Round((p1.Y + p3.Y) / 2, 3);
                Analysis.arrMP85Fenster[i] = f;
                // Statistics are recalculated right after the slot is written, and only then are
                // the other forms and the menu notified.
                Analysis.CalcFensterStatistik();
                Analysis.IsStatFensterSet = true;
                Globals.UpdateForms((int)Globals.ExterneUPdateModus.eUpdateBewFensterData);
                RaiseUpdateFrmMainMenu();
                return;
            }
        }

        private static Analysis.PointType Pt(PointF p)
        {
            Analysis.PointType t = new Analysis.PointType();
            // Rounded to three decimals, the precision the tables print.
            t.xValue = Math.Round(p.X, 3);
            t.yValue = Math.Round(p.Y, 3);
            return t;
        }

        /// <summary>Right click in edit mode: how new windows are defined.</summary>
        private void Chart_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right || !Analysis.IsFensterMode)
            {
                return;
            }
            // A new menu is built on every right click with the current choice checked; both items
            // also drop an entry point picked but not yet used.
            ContextMenuStrip menu = new ContextMenuStrip();
            ToolStripMenuItem corners = new ToolStripMenuItem("Define windows by corner points", null, (s, a) => { mByEntryExit = false; mEntryPicked = false; UpdateForm(); });
            corners.Checked = !mByEntryExit;
            ToolStripMenuItem entryExit = new ToolStripMenuItem("Define windows by entry/exit", null, (s, a) => { mByEntryExit = true; mEntryPicked = false; UpdateForm(); });
            entryExit.Checked = mByEntryExit;
            menu.Items.Add(corners);
            menu.Items.Add(entryExit);
            menu.Show(mChart, e.Location);
        }
        #endregion

        /// <summary>
        /// Plain double-buffered drawing surface.
        /// </summary>
        private class ChartControl : Control
        {
            public ChartControl()
            {
                // OptimizedDoubleBuffer with AllPaintingInWmPaint and UserPaint draws without
                // flicker while dragging, and ResizeRedraw repaints the whole control on resize.
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            }
        }
    }
}
