// Stand-in for the third-party library FarPoint.Win.Spread (spreadsheet grid), written only from
// how EasyTeach calls it. The view of a grid that answers hit tests.

using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    /// <summary>
    /// Hit tests against what the grid shows now (headers, scroll position, hidden columns).
    /// A miss returns a range with Row = -1 and Column = -1.
    /// </summary>
    public class SpreadView
    {
        private readonly FpSpread mSpread;

        public SpreadView(FpSpread spread)
        {
            mSpread = spread;
        }

        public CellRange GetCellFromPixel(int rowViewportIndex, int columnViewportIndex, int x, int y)
        {
            return mSpread.GetCellFromPixel(rowViewportIndex, columnViewportIndex, x, y);
        }

        /// <summary>
        /// Row 0 and the column under (x, y) when the point is on the column header.
        /// </summary>
        public CellRange GetColumnHeaderCellFromPixel(int x, int y)
        {
            return mSpread.HitColumnHeader(x, y);
        }

        /// <summary>
        /// The row under (x, y) and column 0 when the point is on the row header.
        /// </summary>
        public CellRange GetRowHeaderCellFromPixel(int x, int y)
        {
            return mSpread.HitRowHeader(x, y);
        }
    }
}
