using System;
using System.Collections.Generic;
using System.Drawing;
using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.Enums;
using enSides = SELDAVIK.Common.Types.enSides;
using Point = SELDAVIK.Common.Types.Point;

namespace SELDAVIK.Common.GraphImp.ProEssentials
{
    /// <summary>
    /// Draws curves (plots) and evaluation figures (windows, bands, markers) into a chart control.
    /// The axes scale to all plot data until a range is set for them; AutoScale returns to that.
    /// </summary>
    public class Diagram
    {
        /// <summary>Share of the data span added on each side when the axes scale to the data.</summary>
        private const double AutoScaleMargin = 0.05;

        private readonly Pesgo mChart;
        private Plot[] mPlots = new Plot[0];
        private bool mAutoScaleX = true;
        private bool mAutoScaleY = true;

        public Diagram(ref Pesgo chart)
        {
            mChart = chart;
        }

        /// <summary>The plots made by init; they stay in place when their data is removed.</summary>
        public Plot[] Plots
        {
            get { return mPlots; }
        }

        public string XAxisLabel
        {
            get { return mChart.XAxisLabel; }
            set
            {
                mChart.XAxisLabel = value;
                Repaint();
            }
        }

        public string YAxisLabel
        {
            get { return mChart.YAxisLabel; }
            set
            {
                mChart.YAxisLabel = value;
                Repaint();
            }
        }

        public string MainTitle
        {
            get { return mChart.MainTitle; }
            set
            {
                mChart.MainTitle = value;
                Repaint();
            }
        }

        public string SubTitle
        {
            get { return mChart.SubTitle; }
            set
            {
                mChart.SubTitle = value;
                Repaint();
            }
        }

        /// <summary>Background of the graph area.</summary>
        public Color BackColor
        {
            get { return mChart.GraphBackColor; }
            set
            {
                mChart.GraphBackColor = value;
                Repaint();
            }
        }

        public double XRangeMin
        {
            get { return mChart.XMin; }
        }

        public double XRangeMax
        {
            get { return mChart.XMax; }
        }

        /// <summary>Makes plotCount empty plots of pointsPerPlot points each, in place of the old ones.</summary>
        public void init(uint plotCount, uint pointsPerPlot)
        {
            mChart.Subsets.Clear();
            mPlots = new Plot[plotCount];
            for (uint i = 0; i < plotCount; i++)
            {
                PeSubset subset = new PeSubset((int)pointsPerPlot);
                mChart.Subsets.Add(subset);
                mPlots[i] = new Plot(this, subset);
            }
            PlotChanged();
        }

        public void SetRangeX(double min, double max)
        {
            mAutoScaleX = false;
            mChart.XMin = min;
            mChart.XMax = max;
            Repaint();
        }

        public void SetRangeY(double min, double max)
        {
            mAutoScaleY = false;
            mChart.YMin = min;
            mChart.YMax = max;
            Repaint();
        }

        /// <summary>Shows a second X scale along the top edge from min to max, for the same pixels as the X range.</summary>
        public void SetTXAxis(double min, double max, string label)
        {
            mChart.TopXShow = true;
            mChart.TopXMin = min;
            mChart.TopXMax = max;
            mChart.TopXLabel = label;
            Repaint();
        }

        /// <summary>Scales both axes to all plot data, now and whenever the data changes, until a range is set.</summary>
        public void AutoScale()
        {
            mAutoScaleX = true;
            mAutoScaleY = true;
            PlotChanged();
        }

        /// <summary>The chart does no zooming of its own, so the ranges set stay and the graph is drawn anew.</summary>
        public void UnZoom()
        {
            Repaint();
        }

        public void Repaint()
        {
            mChart.Invalidate();
        }

        /// <summary>An axis-parallel window, labelled with its name at the top left corner.</summary>
        public void DrawRectangle(Point topLeft, Point bottomRight, Color color, string name)
        {
            if (topLeft == null || bottomRight == null)
            {
                return;
            }
            Add(GraphAnnotationShape.Rectangle, color, 1f, "", topLeft, bottomRight);
            AddLabel(topLeft, color, name);
            Repaint();
        }

        /// <summary>
        /// A window of four corners. Each side named in entry is drawn thick with an arrow into the
        /// window at its middle, each side named in exit thick with an arrow out of it.
        /// </summary>
        public void DrawQuadrangle(Point topLeft, Point topRight, Point bottomLeft, Point bottomRight, Color color, string name, enSides entry, enSides exit)
        {
            if (topLeft == null || topRight == null || bottomLeft == null || bottomRight == null)
            {
                return;
            }
            Add(GraphAnnotationShape.Polygon, color, 1f, "", topLeft, topRight, bottomRight, bottomLeft);
            MarkSide(entry, enSides.LEFT, topLeft, bottomLeft, color, GraphAnnotationShape.TriangleRight);
            MarkSide(entry, enSides.RIGHT, topRight, bottomRight, color, GraphAnnotationShape.TriangleLeft);
            MarkSide(entry, enSides.TOP, topLeft, topRight, color, GraphAnnotationShape.TriangleDown);
            MarkSide(entry, enSides.BOTTOM, bottomLeft, bottomRight, color, GraphAnnotationShape.TriangleUp);
            MarkSide(exit, enSides.LEFT, topLeft, bottomLeft, color, GraphAnnotationShape.TriangleLeft);
            MarkSide(exit, enSides.RIGHT, topRight, bottomRight, color, GraphAnnotationShape.TriangleRight);
            MarkSide(exit, enSides.TOP, topLeft, topRight, color, GraphAnnotationShape.TriangleUp);
            MarkSide(exit, enSides.BOTTOM, bottomLeft, bottomRight, color, GraphAnnotationShape.TriangleDown);
            AddLabel(topLeft, color, name);
            Repaint();
        }

        /// <summary>
        /// A marker at (x, y): one triangle on each side named, pointing at the point (TOP puts it
        /// above the point); with no side, one triangle below it. The label goes with the first.
        /// </summary>
        public void DrawTriangle(double x, double y, Color color, string label, enSides side)
        {
            Point at = new Point(x, y);
            List<GraphAnnotationShape> shapes = new List<GraphAnnotationShape>();
            if ((side & enSides.TOP) != 0)
            {
                shapes.Add(GraphAnnotationShape.TriangleDown);
            }
            if ((side & enSides.BOTTOM) != 0)
            {
                shapes.Add(GraphAnnotationShape.TriangleUp);
            }
            if ((side & enSides.LEFT) != 0)
            {
                shapes.Add(GraphAnnotationShape.TriangleRight);
            }
            if ((side & enSides.RIGHT) != 0)
            {
                shapes.Add(GraphAnnotationShape.TriangleLeft);
            }
            if (shapes.Count == 0)
            {
                shapes.Add(GraphAnnotationShape.TriangleUp);
            }
            for (int i = 0; i < shapes.Count; i++)
            {
                Add(shapes[i], color, 1f, i == 0 ? label : "", at);
            }
            Repaint();
        }

        /// <summary>A closed outline through the points; two points give a bar between them. Empty entries are left out.</summary>
        public void DrawPolygon(ref Point[] points, Color color)
        {
            Add(GraphAnnotationShape.Polygon, color, 2f, "", points);
            Repaint();
        }

        /// <summary>An open line through the points in their order. Empty entries are left out.</summary>
        public void DrawZigZagLine(ref Point[] points, Color color)
        {
            Add(GraphAnnotationShape.Line, color, 1f, "", points);
            Repaint();
        }

        /// <summary>Removes all figures and the top X scale; the plots stay.</summary>
        public void RemoveAllAnnotations()
        {
            mChart.GraphAnnotations.Clear();
            mChart.TopXShow = false;
            Repaint();
        }

        /// <summary>Removes the data of every plot. The plots themselves stay, so Plots[i] can be filled again.</summary>
        public void RemoveAllPlots()
        {
            ClearAllPlots();
        }

        public void ClearAllPlots()
        {
            foreach (Plot plot in mPlots)
            {
                plot.Clear();
            }
            Repaint();
        }

        public void RemoveAll()
        {
            RemoveAllPlots();
            RemoveAllAnnotations();
        }

        /// <summary>Called by a plot whose data changed: rescales the axes that follow the data.</summary>
        internal void PlotChanged()
        {
            if (mAutoScaleX || mAutoScaleY)
            {
                double xMin = double.MaxValue, xMax = double.MinValue, yMin = double.MaxValue, yMax = double.MinValue;
                foreach (PeSubset subset in mChart.Subsets)
                {
                    for (int i = 0; i < subset.Count; i++)
                    {
                        if (IsFinite(subset.X[i]) && IsFinite(subset.Y[i]))
                        {
                            xMin = Math.Min(xMin, subset.X[i]);
                            xMax = Math.Max(xMax, subset.X[i]);
                            yMin = Math.Min(yMin, subset.Y[i]);
                            yMax = Math.Max(yMax, subset.Y[i]);
                        }
                    }
                }
                if (xMin <= xMax)
                {
                    if (mAutoScaleX)
                    {
                        mChart.XMin = xMin - Margin(xMin, xMax);
                        mChart.XMax = xMax + Margin(xMin, xMax);
                    }
                    if (mAutoScaleY)
                    {
                        mChart.YMin = yMin - Margin(yMin, yMax);
                        mChart.YMax = yMax + Margin(yMin, yMax);
                    }
                }
            }
            Repaint();
        }

        private static double Margin(double min, double max)
        {
            if (max > min)
            {
                return (max - min) * AutoScaleMargin;
            }
            return min != 0 ? Math.Abs(min) * AutoScaleMargin : 1;
        }

        private static bool IsFinite(float value)
        {
            return !float.IsNaN(value) && !float.IsInfinity(value);
        }

        private void MarkSide(enSides sides, enSides side, Point from, Point to, Color color, GraphAnnotationShape arrow)
        {
            if ((sides & side) == 0)
            {
                return;
            }
            Add(GraphAnnotationShape.Line, color, 3f, "", from, to);
            Add(arrow, color, 1f, "", new Point((from.X + to.X) / 2, (from.Y + to.Y) / 2));
        }

        private void AddLabel(Point at, Color color, string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                Add(GraphAnnotationShape.Text, color, 1f, text, at);
            }
        }

        private void Add(GraphAnnotationShape shape, Color color, float width, string text, params Point[] points)
        {
            List<double> x = new List<double>();
            List<double> y = new List<double>();
            if (points != null)
            {
                foreach (Point p in points)
                {
                    if (p != null)
                    {
                        x.Add(p.X);
                        y.Add(p.Y);
                    }
                }
            }
            if (x.Count == 0)
            {
                return;
            }
            PeGraphAnnotation annotation = new PeGraphAnnotation(shape, x.ToArray(), y.ToArray(), color);
            annotation.Width = width;
            annotation.Text = text;
            mChart.GraphAnnotations.Add(annotation);
        }
    }
}
