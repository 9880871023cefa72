// Stand-in for the third-party library FarPoint.Win.Spread (spreadsheet grid), written only from
// how EasyTeach calls it. A rectangular range of cells.

namespace FarPoint.Win.Spread.Model
{
    /// <summary>
    /// A range of cells. A negative Row with a negative RowCount spans every row (whole-column
    /// selection); a negative Column with a negative ColumnCount spans every column. A hit test
    /// that misses returns Row = -1 and Column = -1.
    /// </summary>
    public class CellRange
    {
        private readonly int mRow;
        private readonly int mColumn;
        private readonly int mRowCount;
        private readonly int mColumnCount;

        internal CellRange(int row, int column, int rowCount, int columnCount)
        {
            mRow = row;
            mColumn = column;
            mRowCount = rowCount;
            mColumnCount = columnCount;
        }

        public int Row
        {
            get { return mRow; }
        }

        public int Column
        {
            get { return mColumn; }
        }

        public int RowCount
        {
            get { return mRowCount; }
        }

        internal int ColumnCount
        {
            get { return mColumnCount; }
        }

        internal bool Contains(int row, int column)
        {
            bool rowIn = (mRow < 0 && mRowCount < 0) || (row >= mRow && row < mRow + mRowCount);
            bool columnIn = (mColumn < 0 && mColumnCount < 0) || (column >= mColumn && column < mColumn + mColumnCount);
            return rowIn && columnIn;
        }

        /// <summary>
        /// The range spanned by two corner cells, in any order.
        /// </summary>
        internal static CellRange FromCorners(int row1, int column1, int row2, int column2)
        {
            int r = System.Math.Min(row1, row2);
            int c = System.Math.Min(column1, column2);
            return new CellRange(r, c, System.Math.Abs(row2 - row1) + 1, System.Math.Abs(column2 - column1) + 1);
        }
    }
}
