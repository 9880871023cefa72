/*
 * Tests tolerance windows and tolerance bands on a device reached over a connection to the shared
 * device fixture, which is started once for the Devices collection. The window test clears all
 * windows before and after, because the device keeps them between tests. The band test checks that
 * the points it sets read back unchanged and that a point count of 33 is refused.
 */
using System;
using SELDAVIK.Common.Types;
using SELDAVIK.MP85AToolkit;
using Xunit;

namespace Toolkit.Tests
{
    [Collection("Devices")]
    public class EvaluationTests
    {
        private readonly DeviceFixture mFixture;

        public EvaluationTests(DeviceFixture fixture)
        {
            mFixture = fixture;
        }

        /// <summary>
        /// Deleting slot 0 moves the later windows down, so slot 0 is deleted until it holds no
        /// tolerance window.
        /// </summary>
        private static void ClearWindows(MP85 d)
        {
            while (d.Evaluation.ToleranceWindows[0].WindowType == WindowTypes.TOLERANCE)
                d.Evaluation.ToleranceWindows[0].Delete();
        }

        private static void CreateWindow(MP85 d, int slot, string name, double left, double top, double right, double bottom, enSides entry, enSides exit)
        {
            ToleranceWindow w = d.Evaluation.ToleranceWindows[slot];
            // Create comes first and Apply last, after the corners and sides are set; top is the
            // larger y, so window A spans x 1..2 and y 0..10.
            w.Create();
            w.Name = name;
            w.TopLeft = new MP85Point(left, top);
            w.TopRight = new MP85Point(right, top);
            w.BottomLeft = new MP85Point(left, bottom);
            w.BottomRight = new MP85Point(right, bottom);
            w.EntrySides = entry;
            w.ExitSides = exit;
            w.Apply();
        }

        [Fact]
        public void DeleteFreesTheSlotAndMovesTheLaterWindowsDown()
        {
            MP85 d = mFixture.Connect(DeviceFixture.Address1);
            ClearWindows(d);
            CreateWindow(d, 0, "A", 1, 10, 2, 0, enSides.LEFT, enSides.RIGHT);
            CreateWindow(d, 1, "B", 3, 20, 4, 0, enSides.LEFT, enSides.RIGHT);
            CreateWindow(d, 2, "C", 5, 30, 6, 0, enSides.BOTTOM, enSides.TOP);

            // Deleting B shifts C from slot 2 into slot 1 with all its settings and leaves slot 2
            // empty.
            d.Evaluation.ToleranceWindows[1].Delete();

            ToleranceWindow moved = d.Evaluation.ToleranceWindows[1];
            Assert.Equal(WindowTypes.TOLERANCE, moved.WindowType);
            Assert.Equal("C", moved.Name);
            Assert.Equal(5.0, moved.TopLeft.X);
            Assert.Equal(enSides.BOTTOM, moved.EntrySides);
            Assert.Equal(enSides.TOP, moved.ExitSides);
            Assert.Equal("A", d.Evaluation.ToleranceWindows[0].Name);
            Assert.Equal(WindowTypes.NOWINDOW, d.Evaluation.ToleranceWindows[2].WindowType);
            ClearWindows(d);
        }

        [Fact]
        public void BandPointsReadBackAsSet()
        {
            MP85 d = mFixture.Connect(DeviceFixture.Address1);
            // The count is set before the pairs; SetPair counts from 1 to 4.
            d.Evaluation.ToleranceBand.PointCount = 4;
            for (byte i = 1; i <= 4; i++)
                d.Evaluation.ToleranceBand.SetPair(i, new Point(2 * i, 10 * i), new Point(2 * i, 10 * i + 5));
            Point[] lower, upper;
            d.Evaluation.ToleranceBand.GetBands(out lower, out upper);
            Assert.Equal(4, lower.Length);
            for (int i = 0; i < 4; i++)
            {
                Assert.Equal(2.0 * (i + 1), lower[i].X);
                Assert.Equal(10.0 * (i + 1), lower[i].Y);
                Assert.Equal(2.0 * (i + 1), upper[i].X);
                Assert.Equal(10.0 * (i + 1) + 5, upper[i].Y);
            }

            d.Evaluation.ClosedToleranceBand.PointCount = 16;
            for (byte i = 1; i <= 16; i++)
                d.Evaluation.ClosedToleranceBand.SetPoint(i, new Point(i * 0.5, 100 - i));
            Point[] points = d.Evaluation.ClosedToleranceBand.GetPoints();
            Assert.Equal(16, points.Length);
            Assert.Equal(0.5, points[0].X);
            Assert.Equal(99.0, points[0].Y);
            Assert.Equal(8.0, points[15].X);
            Assert.Equal(84.0, points[15].Y);
            // A count of 33 is out of range for the band and throws.
            Assert.Throws<ArgumentOutOfRangeException>(() => d.Evaluation.ToleranceBand.PointCount = 33);
        }
    }
}
