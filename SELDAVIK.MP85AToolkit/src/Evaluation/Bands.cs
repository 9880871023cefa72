using System;
using SELDAVIK.Common.Types;
using SELDAVIK.Communication.SDO;

namespace SELDAVIK.MP85AToolkit
{
    /// <summary>
    /// The open envelope: up to 32 lower/upper point pairs, numbered from 1. The curve must stay
    /// between the two lines. The device keeps the band in its band point memory as the
    /// outline: upper points 1..n, then lower points n..1 (so PointCount n uses 2n points).
    /// PointCount must be set before the pairs.
    /// </summary>
    public class ToleranceBand
    {
        private const int MaxPairs = ObjectTable.BAND_MAX_POINTS / 2;

        private readonly MP85 mDevice;

        internal ToleranceBand(MP85 device)
        {
            mDevice = device;
        }

        /// <summary>Number of pairs (0..32).</summary>
        public ushort PointCount
        {
            get { return (ushort)(mDevice.Read(ObjectTable.BAND_POINTS) / 2); }
            set
            {
                if (value > MaxPairs)
                    throw new ArgumentOutOfRangeException("value", value, "The tolerance band has at most " + MaxPairs + " pairs");
                mDevice.Write(ObjectTable.BAND_POINTS, (ushort)(2 * value));
            }
        }

        /// <summary>Sets pair index (1..PointCount).</summary>
        public void SetPair(byte index, Point lower, Point upper)
        {
            int n = PointCount;
            if (index < 1 || index > n)
                throw new ArgumentOutOfRangeException("index", index, "The tolerance band has " + n + " pairs");
            WritePoint(mDevice, index, upper);
            WritePoint(mDevice, 2 * n + 1 - index, lower);
        }

        /// <summary>The PointCount lower and upper points.</summary>
        public void GetBands(out Point[] lower, out Point[] upper)
        {
            int n = PointCount;
            lower = new Point[n];
            upper = new Point[n];
            for (int i = 1; i <= n; i++)
            {
                upper[i - 1] = ReadPoint(mDevice, i);
                lower[i - 1] = ReadPoint(mDevice, 2 * n + 1 - i);
            }
        }

        /// <summary>Reads point k (1..64) of the band memory.</summary>
        internal static Point ReadPoint(MP85 device, int k)
        {
            return new Point(device.Read(ObjectTable.BandPoint(ObjectTable.BAND_X, k)), device.Read(ObjectTable.BandPoint(ObjectTable.BAND_Y, k)));
        }

        /// <summary>Writes point k (1..64) of the band memory.</summary>
        internal static void WritePoint(MP85 device, int k, Point p)
        {
            if (p == null)
                throw new ArgumentNullException("p");
            device.Write(ObjectTable.BandPoint(ObjectTable.BAND_X, k), (float)p.X);
            device.Write(ObjectTable.BandPoint(ObjectTable.BAND_Y, k), (float)p.Y);
        }
    }

    /// <summary>
    /// The closed band: a polygon of up to 64 points, numbered from 1. The curve must stay
    /// inside it wherever the polygon spans the curve's X. It uses the same point memory as the
    /// open ToleranceBand.
    /// </summary>
    public class ClosedToleranceBand
    {
        private const int MaxPoints = ObjectTable.BAND_MAX_POINTS;

        /// <summary>Number of points; point k is at SubIndex k of SDO_XVALUE_1/SDO_YVALUE_1.</summary>
        public static readonly DefinitionUInt16 SDO_TOLBANDPOINTS = (DefinitionUInt16)ObjectTable.BAND_POINTS.Clone();
        public static readonly DefinitionFloat SDO_XVALUE_1 = (DefinitionFloat)ObjectTable.BAND_X.Clone();
        public static readonly DefinitionFloat SDO_YVALUE_1 = (DefinitionFloat)ObjectTable.BAND_Y.Clone();

        private readonly MP85 mDevice;

        internal ClosedToleranceBand(MP85 device)
        {
            mDevice = device;
        }

        /// <summary>Number of points (0..64).</summary>
        public ushort PointCount
        {
            get { return mDevice.Read(ObjectTable.BAND_POINTS); }
            set
            {
                if (value > MaxPoints)
                    throw new ArgumentOutOfRangeException("value", value, "The closed band has at most " + MaxPoints + " points");
                mDevice.Write(ObjectTable.BAND_POINTS, value);
            }
        }

        /// <summary>Sets point index (1..64).</summary>
        public void SetPoint(byte index, Point p)
        {
            if (index < 1 || index > MaxPoints)
                throw new ArgumentOutOfRangeException("index", index, "Points are numbered 1 to " + MaxPoints);
            ToleranceBand.WritePoint(mDevice, index, p);
        }

        /// <summary>The PointCount points in order.</summary>
        public Point[] GetPoints()
        {
            int n = PointCount;
            Point[] points = new Point[n];
            for (int i = 1; i <= n; i++)
                points[i - 1] = ToleranceBand.ReadPoint(mDevice, i);
            return points;
        }
    }
}
