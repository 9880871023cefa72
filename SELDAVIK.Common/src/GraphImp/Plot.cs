using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Gigasoft.ProEssentials;
using Point = SELDAVIK.Common.Types.Point;

namespace SELDAVIK.Common.GraphImp.ProEssentials
{
    /// <summary>
    /// One curve of a Diagram. It keeps its points in a data subset of the chart, which holds at
    /// most the number of points given to Diagram.init.
    /// </summary>
    public class Plot
    {
        private readonly Diagram mOwner;
        private readonly PeSubset mSubset;
        private enLineTypes mLineType = enLineTypes.Normal;

        internal Plot(Diagram owner, PeSubset subset)
        {
            mOwner = owner;
            mSubset = subset;
        }

        public uint PointCount
        {
            get { return (uint)mSubset.Count; }
        }

        public Color LineColor
        {
            get { return mSubset.Color; }
            set
            {
                mSubset.Color = value;
                mOwner.Repaint();
            }
        }

        public enLineTypes LineType
        {
            get { return mLineType; }
            set
            {
                mLineType = value;
                mSubset.Width = value == enLineTypes.Thick ? 3f : 1f;
                mSubset.DashStyle = value == enLineTypes.Dashed ? DashStyle.Dash : value == enLineTypes.Dotted ? DashStyle.Dot : DashStyle.Solid;
                mOwner.Repaint();
            }
        }

        /// <summary>
        /// Replaces the plot's points by pairs of x and y. Points beyond the shorter array or beyond
        /// the plot's capacity are left out.
        /// </summary>
        public void SetData(ref float[] x, ref float[] y)
        {
            int count = x == null || y == null ? 0 : Math.Min(Math.Min(x.Length, y.Length), mSubset.X.Length);
            if (count > 0)
            {
                Array.Copy(x, mSubset.X, count);
                Array.Copy(y, mSubset.Y, count);
            }
            mSubset.Count = count;
            mOwner.PlotChanged();
        }

        public Point GetPoint(uint index)
        {
            if (index >= mSubset.Count)
            {
                throw new ArgumentOutOfRangeException("index", index, "The plot holds " + mSubset.Count + " points.");
            }
            return new Point(mSubset.X[index], mSubset.Y[index]);
        }

        public void Clear()
        {
            mSubset.Count = 0;
            mOwner.PlotChanged();
        }
    }
}
