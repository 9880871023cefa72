using System;
using SELDAVIK.Common.Types;
using SELDAVIK.Communication.SDO;

namespace SELDAVIK.MP85AToolkit
{
    /// <summary>The open envelope: up to 32 lower/upper point pairs, numbered from 1.</summary>
    public class ToleranceBand
    {
        public const int MaxPairs = 32;

        private readonly MP85 mDevice;
        private readonly Point[] mLower = new Point[MaxPairs];
        private readonly Point[] mUpper = new Point[MaxPairs];

        internal ToleranceBand(MP85 device)
        {
            mDevice = device;
            for (int i = 0; i < MaxPairs; i++)
            {
                mLower[i] = new Point();
                mUpper[i] = new Point();
            }
        }

        public ushort PointCount { get; set; }

        public void SetPair(byte index, Point lower, Point upper)
        {
            mLower[index - 1] = new Point(lower.X, lower.Y);
            mUpper[index - 1] = new Point(upper.X, upper.Y);
        }

        public void GetBands(out Point[] lower, out Point[] upper)
        {
            lower = new Point[PointCount];
            upper = new Point[PointCount];
            for (int i = 0; i < PointCount; i++)
            {
                lower[i] = new Point(mLower[i].X, mLower[i].Y);
                upper[i] = new Point(mUpper[i].X, mUpper[i].Y);
            }
        }
    }

    /// <summary>The closed band: a polygon of up to 64 points, numbered from 1.</summary>
    public class ClosedToleranceBand
    {
        public const int MaxPoints = 64;

        /// <summary>Number of points; point k is at SubIndex k of SDO_XVALUE_1/SDO_YVALUE_1.</summary>
        public static readonly DefinitionUInt16 SDO_TOLBANDPOINTS = new DefinitionUInt16(0x2980, 0, Access.ReadWrite);
        public static readonly DefinitionFloat SDO_XVALUE_1 = new DefinitionFloat(0x2981, 1, Access.ReadWrite);
        public static readonly DefinitionFloat SDO_YVALUE_1 = new DefinitionFloat(0x2982, 1, Access.ReadWrite);

        private readonly MP85 mDevice;
        private readonly Point[] mPoints = new Point[MaxPoints];

        internal ClosedToleranceBand(MP85 device)
        {
            mDevice = device;
            for (int i = 0; i < MaxPoints; i++)
                mPoints[i] = new Point();
        }

        public ushort PointCount { get; set; }

        public void SetPoint(byte index, Point p)
        {
            mPoints[index - 1] = new Point(p.X, p.Y);
        }

        public Point[] GetPoints()
        {
            Point[] points = new Point[PointCount];
            for (int i = 0; i < PointCount; i++)
                points[i] = new Point(mPoints[i].X, mPoints[i].Y);
            return points;
        }
    }
}
