// Stand-in for the third-party library FarPoint.Win.Spread (spreadsheet grid), written only from
// how EasyTeach calls it. The sheet: rows, columns, cells, header and selection.

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    /// <summary>
    /// One sheet of a grid. It holds the rows (each with its cells), the columns, the column
    /// header and the selected ranges; every change repaints the grid that shows it.
    /// </summary>
    public class SheetView : ISupportInitialize
    {
        internal FpSpread mOwner;
        internal readonly List<Row> mRows = new List<Row>();
        internal readonly List<Column> mColumns = new List<Column>();
        internal readonly List<CellRange> mSelections = new List<CellRange>();
        internal readonly List<CellRange> mHeaderSpans = new List<CellRange>();
        private readonly Cells mCells;
        private readonly Columns mColumnsView;
        private readonly Rows mRowsView;
        private readonly ColumnHeader mColumnHeader;
        private bool mRowHeaderVisible;
        private bool mColumnHeaderVisible;
        private OperationMode mOperationMode;
        private ReferenceStyle mReferenceStyle;

        public SheetView()
        {
            mCells = new Cells(mRows);
            mColumnsView = new Columns(mColumns);
            mRowsView = new Rows(mRows);
            mColumnHeader = new ColumnHeader(this);
            Reset();
        }

        /// <summary>
        /// Back to an empty sheet with both headers shown.
        /// </summary>
        public void Reset()
        {
            mRows.Clear();
            mColumns.Clear();
            mSelections.Clear();
            mHeaderSpans.Clear();
            mColumnHeader.Clear();
            mRowHeaderVisible = true;
            mColumnHeaderVisible = true;
            mOperationMode = OperationMode.Normal;
            mReferenceStyle = ReferenceStyle.A1;
            SheetName = "";
            SelectionPolicy = SelectionPolicy.MultiRange;
            StructureChanged();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Changed();
        }

        public string SheetName { get; set; }

        public SelectionPolicy SelectionPolicy { get; set; }

        /// <summary>
        /// A1 labels the columns A, B, ...; R1C1 labels them 1, 2, ... (for header cells
        /// without text).
        /// </summary>
        public ReferenceStyle ReferenceStyle
        {
            get { return mReferenceStyle; }
            set
            {
                mReferenceStyle = value;
                Changed();
            }
        }

        public int RowCount
        {
            get { return mRows.Count; }
            set
            {
                int count = Math.Max(0, value);
                if (count < mRows.Count)
                    mRows.RemoveRange(count, mRows.Count - count);
                while (mRows.Count < count)
                    mRows.Add(new Row(this, false));
                mSelections.Clear();
                StructureChanged();
            }
        }

        public int ColumnCount
        {
            get { return mColumns.Count; }
            set
            {
                int count = Math.Max(0, value);
                if (count < mColumns.Count)
                {
                    mColumns.RemoveRange(count, mColumns.Count - count);
                    foreach (Row row in mRows)
                        row.DropCellsFrom(count);
                }
                while (mColumns.Count < count)
                    mColumns.Add(new Column(this));
                mSelections.Clear();
                StructureChanged();
            }
        }

        public bool RowHeaderVisible
        {
            get { return mRowHeaderVisible; }
            set
            {
                mRowHeaderVisible = value;
                Changed();
            }
        }

        public bool ColumnHeaderVisible
        {
            get { return mColumnHeaderVisible; }
            set
            {
                mColumnHeaderVisible = value;
                Changed();
            }
        }

        /// <summary>
        /// ReadOnly stops all editing; selection still works.
        /// </summary>
        public OperationMode OperationMode
        {
            get { return mOperationMode; }
            set
            {
                mOperationMode = value;
                StructureChanged();
            }
        }

        public Cells Cells
        {
            get { return mCells; }
        }

        public Columns Columns
        {
            get { return mColumnsView; }
        }

        public Rows Rows
        {
            get { return mRowsView; }
        }

        public ColumnHeader ColumnHeader
        {
            get { return mColumnHeader; }
        }

        /// <summary>
        /// Number of selected ranges.
        /// </summary>
        public int SelectionCount
        {
            get { return mSelections.Count; }
        }

        /// <summary>
        /// The selected range number index. A whole-column selection has Row and RowCount -1.
        /// </summary>
        public CellRange GetSelection(int index)
        {
            return mSelections[index];
        }

        /// <summary>
        /// Removes count rows from row on; the rows below move up.
        /// </summary>
        public void RemoveRows(int row, int count)
        {
            mRows.RemoveRange(row, count);
            mSelections.Clear();
            StructureChanged();
        }

        /// <summary>
        /// The header cell (row, column) covers columnCount columns.
        /// </summary>
        public void AddColumnHeaderSpanCell(int row, int column, int rowCount, int columnCount)
        {
            // The rowCount argument is kept in the stored range, but HeaderSpanAt and
            // HeaderSpanCovering look only at Column and ColumnCount, so a span in this stub never
            // covers more than one header row. The library's header span cells can cover rows as
            // well as columns.
            mHeaderSpans.Add(new CellRange(row, column, rowCount, columnCount));
            Changed();
        }

        public void SetRowSizeable(int row, bool value)
        {
            mRows[row].mSizeable = value;
        }

        public void SetColumnSizeable(int column, bool value)
        {
            mColumns[column].mSizeable = value;
        }

        internal Cell FindCell(int row, int column)
        {
            Cell cell;
            mRows[row].mCells.TryGetValue(column, out cell);
            return cell;
        }

        /// <summary>
        /// A cell's own lock wins over its row's, the row's over its column's.
        /// </summary>
        internal bool IsLocked(int row, int column)
        {
            Cell cell = FindCell(row, column);
            if (cell != null && cell.mLocked.HasValue)
                return cell.mLocked.Value;
            if (mRows[row].mLocked.HasValue)
                return mRows[row].mLocked.Value;
            return mColumns[column].Locked;
        }

        internal Color GetBackColor(int row, int column)
        {
            Cell cell = FindCell(row, column);
            if (cell != null && !cell.mBackColor.IsEmpty)
                return cell.mBackColor;
            if (!mRows[row].mBackColor.IsEmpty)
                return mRows[row].mBackColor;
            if (!mColumns[column].mBackColor.IsEmpty)
                return mColumns[column].mBackColor;
            return SystemColors.Window;
        }

        /// <summary>
        /// Fore colour falls back from the cell to the row and then to SystemColors.WindowText.
        /// Columns carry no fore colour in this stub, while the library's Column has a ForeColor
        /// that its cells inherit.
        /// </summary>
        internal Color GetForeColor(int row, int column)
        {
            Cell cell = FindCell(row, column);
            if (cell != null && !cell.mForeColor.IsEmpty)
                return cell.mForeColor;
            if (!mRows[row].mForeColor.IsEmpty)
                return mRows[row].mForeColor;
            return SystemColors.WindowText;
        }

        internal bool IsSelected(int row, int column)
        {
            foreach (CellRange range in mSelections)
            {
                if (range.Contains(row, column))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The header span that starts at the column, or null.
        /// </summary>
        internal CellRange HeaderSpanAt(int column)
        {
            foreach (CellRange span in mHeaderSpans)
            {
                if (span.Column == column && span.ColumnCount > 1)
                    return span;
            }
            return null;
        }

        /// <summary>
        /// The header span that covers the column without starting there, or null.
        /// </summary>
        internal CellRange HeaderSpanCovering(int column)
        {
            foreach (CellRange span in mHeaderSpans)
            {
                if (column > span.Column && column < span.Column + span.ColumnCount)
                    return span;
            }
            return null;
        }

        internal string ColumnLabel(int column)
        {
            Cell cell;
            if (mColumnHeader.mRows[0].mCells.TryGetValue(column, out cell) && cell.mValue != null)
                return BaseCellType.FormatGeneral(cell.mValue);
            if (mReferenceStyle == ReferenceStyle.R1C1)
                return (column + 1).ToString();
            string label = "";
            int n = column + 1;
            while (n > 0)
            {
                n--;
                label = (char)('A' + n % 26) + label;
                n /= 26;
            }
            return label;
        }

        internal void Changed()
        {
            if (mOwner != null)
                mOwner.SheetChanged(this, false);
        }

        internal void StructureChanged()
        {
            if (mOwner != null)
                mOwner.SheetChanged(this, true);
        }
    }

    /// <summary>
    /// The sheets of a grid; the first one is shown.
    /// </summary>
    public class SheetViewCollection
    {
        private readonly FpSpread mOwner;
        private readonly List<SheetView> mSheets = new List<SheetView>();

        internal SheetViewCollection(FpSpread owner)
        {
            mOwner = owner;
        }

        public SheetView this[int index]
        {
            get { return mSheets[index]; }
        }

        internal int Count
        {
            get { return mSheets.Count; }
        }

        public void AddRange(SheetView[] sheets)
        {
            foreach (SheetView sheet in sheets)
            {
                sheet.mOwner = mOwner;
                mSheets.Add(sheet);
            }
            mOwner.SheetChanged(mSheets[0], true);
        }
    }

    /// <summary>
    /// Cells of a sheet (or of the column header) by row and column, or a range of them.
    /// </summary>
    public class Cells
    {
        private readonly List<Row> mRows;

        internal Cells(List<Row> rows)
        {
            mRows = rows;
        }

        public Cell this[int row, int column]
        {
            get { return mRows[row].GetCell(column); }
        }

        /// <summary>
        /// The cells from (row, column) to (row2, column2); setting a property sets it on each.
        /// </summary>
        public Cell this[int row, int column, int row2, int column2]
        {
            get { return new Cell(this, row, column, row2, column2); }
        }
    }

    /// <summary>
    /// One cell, or a range of cells when taken from the four-index indexer.
    /// </summary>
    public class Cell
    {
        private readonly Row mRow;
        private readonly int mColumn;
        private readonly Cells mRangeOwner;
        private readonly int mRow1;
        private readonly int mColumn1;
        private readonly int mRow2;
        private readonly int mColumn2;

        internal object mValue;
        internal Color mBackColor = Color.Empty;
        internal Color mForeColor = Color.Empty;
        internal bool? mLocked;

        internal Cell(Row row, int column)
        {
            mRow = row;
            mColumn = column;
        }

        internal Cell(Cells rangeOwner, int row1, int column1, int row2, int column2)
        {
            mRangeOwner = rangeOwner;
            mRow1 = row1;
            mColumn1 = column1;
            mRow2 = row2;
            mColumn2 = column2;
        }

        public object Value
        {
            get { return mRangeOwner != null ? First().Value : mValue; }
            set
            {
                if (ForRange(c => c.Value = value))
                    return;
                BeforeContentChange();
                mValue = value;
                mRow.mSheet.Changed();
            }
        }

        /// <summary>
        /// The value as shown; setting it parses the text as the column's cell type does.
        /// </summary>
        public string Text
        {
            get
            {
                if (mRangeOwner != null)
                    return First().Text;
                BaseCellType type = CellType;
                return type != null ? type.Format(mValue) : BaseCellType.FormatGeneral(mValue);
            }
            set
            {
                if (ForRange(c => c.Text = value))
                    return;
                BeforeContentChange();
                object parsed = value;
                BaseCellType type = CellType;
                if (type != null && value != null && !type.TryParse(value, out parsed))
                    parsed = value;
                mValue = parsed;
                mRow.mSheet.Changed();
            }
        }

        public Color BackColor
        {
            get { return mRangeOwner != null ? First().BackColor : mBackColor; }
            set
            {
                if (ForRange(c => c.BackColor = value))
                    return;
                mBackColor = value;
                mRow.mSheet.Changed();
            }
        }

        public Color ForeColor
        {
            get { return mRangeOwner != null ? First().ForeColor : mForeColor; }
            set
            {
                if (ForRange(c => c.ForeColor = value))
                    return;
                mForeColor = value;
                mRow.mSheet.Changed();
            }
        }

        /// <summary>
        /// A locked cell cannot be edited; set on the cell it wins over the row and column.
        /// </summary>
        public bool Locked
        {
            get { return mRangeOwner != null ? First().Locked : (mLocked ?? false); }
            set
            {
                if (ForRange(c => c.Locked = value))
                    return;
                mLocked = value;
                mRow.mSheet.StructureChanged();
            }
        }

        /// <summary>
        /// The cell takes its background from its row or column again.
        /// </summary>
        public void ResetBackColor()
        {
            if (ForRange(c => c.ResetBackColor()))
                return;
            mBackColor = Color.Empty;
            mRow.mSheet.Changed();
        }

        private BaseCellType CellType
        {
            get
            {
                if (mRow.mIsHeader || mColumn >= mRow.mSheet.mColumns.Count)
                    return null;
                return mRow.mSheet.mColumns[mColumn].CellType;
            }
        }

        private void BeforeContentChange()
        {
            if (mRow.mSheet.mOwner != null)
                mRow.mSheet.mOwner.CellContentChanging(this);
        }

        private Cell First()
        {
            return mRangeOwner[mRow1, mColumn1];
        }

        /// <summary>
        /// For a range: applies the action to each of its cells and returns true.
        /// </summary>
        private bool ForRange(Action<Cell> action)
        {
            if (mRangeOwner == null)
                return false;
            for (int r = mRow1; r <= mRow2; r++)
            {
                for (int c = mColumn1; c <= mColumn2; c++)
                    action(mRangeOwner[r, c]);
            }
            return true;
        }
    }

    /// <summary>
    /// The columns of a sheet.
    /// </summary>
    public class Columns
    {
        private readonly List<Column> mColumns;

        internal Columns(List<Column> columns)
        {
            mColumns = columns;
        }

        public Column this[int index]
        {
            get { return mColumns[index]; }
        }
    }

    /// <summary>
    /// A column: width, cell type, alignment, lock, visibility and background of its cells.
    /// </summary>
    public class Column
    {
        private readonly SheetView mSheet;
        private float mWidth = 60;
        private BaseCellType mCellType;
        private CellHorizontalAlignment mHorizontalAlignment;
        private bool mLocked;
        private bool mVisible = true;
        internal Color mBackColor = Color.Empty;
        internal bool mSizeable = true;

        internal Column(SheetView sheet)
        {
            mSheet = sheet;
        }

        public float Width
        {
            get { return mWidth; }
            set
            {
                mWidth = Math.Max(0, value);
                mSheet.StructureChanged();
            }
        }

        public BaseCellType CellType
        {
            get { return mCellType; }
            set
            {
                mCellType = value;
                mSheet.StructureChanged();
            }
        }

        public CellHorizontalAlignment HorizontalAlignment
        {
            get { return mHorizontalAlignment; }
            set
            {
                mHorizontalAlignment = value;
                mSheet.Changed();
            }
        }

        /// <summary>
        /// Stored only: cell content is always centred vertically.
        /// </summary>
        public CellVerticalAlignment VerticalAlignment { get; set; }

        public bool Locked
        {
            get { return mLocked; }
            set
            {
                mLocked = value;
                mSheet.StructureChanged();
            }
        }

        public bool Visible
        {
            get { return mVisible; }
            set
            {
                mVisible = value;
                mSheet.StructureChanged();
            }
        }

        public Color BackColor
        {
            get { return mBackColor; }
            set
            {
                mBackColor = value;
                mSheet.Changed();
            }
        }
    }

    /// <summary>
    /// The rows of a sheet or of its column header.
    /// </summary>
    public class Rows
    {
        private readonly List<Row> mRows;

        internal Rows(List<Row> rows)
        {
            mRows = rows;
        }

        public Row this[int index]
        {
            get { return mRows[index]; }
        }

        public int Count
        {
            get { return mRows.Count; }
        }
    }

    /// <summary>
    /// A row: its cells, tag, lock, colours and height.
    /// </summary>
    public class Row
    {
        internal const int DefaultHeight = 20;

        internal readonly SheetView mSheet;
        internal readonly bool mIsHeader;
        internal readonly Dictionary<int, Cell> mCells = new Dictionary<int, Cell>();
        internal bool? mLocked;
        internal Color mBackColor = Color.Empty;
        internal Color mForeColor = Color.Empty;
        internal bool mSizeable = true;
        private float mHeight = DefaultHeight;

        internal Row(SheetView sheet, bool isHeader)
        {
            mSheet = sheet;
            mIsHeader = isHeader;
        }

        public object Tag { get; set; }

        public bool Locked
        {
            get { return mLocked ?? false; }
            set
            {
                mLocked = value;
                mSheet.StructureChanged();
            }
        }

        public Color BackColor
        {
            get { return mBackColor; }
            set
            {
                mBackColor = value;
                mSheet.Changed();
            }
        }

        public Color ForeColor
        {
            get { return mForeColor; }
            set
            {
                mForeColor = value;
                mSheet.Changed();
            }
        }

        public float Height
        {
            get { return mHeight; }
            set
            {
                mHeight = Math.Max(0, value);
                mSheet.StructureChanged();
            }
        }

        /// <summary>
        /// The row takes its background from its columns again.
        /// </summary>
        public void ResetBackColor()
        {
            mBackColor = Color.Empty;
            mSheet.Changed();
        }

        internal int PixelHeight
        {
            get { return (int)Math.Round(mHeight); }
        }

        internal Cell GetCell(int column)
        {
            Cell cell;
            if (!mCells.TryGetValue(column, out cell))
            {
                cell = new Cell(this, column);
                mCells.Add(column, cell);
            }
            return cell;
        }

        internal void DropCellsFrom(int column)
        {
            List<int> drop = new List<int>();
            foreach (int key in mCells.Keys)
            {
                if (key >= column)
                    drop.Add(key);
            }
            foreach (int key in drop)
                mCells.Remove(key);
        }
    }

    /// <summary>
    /// The column header: one row of cells whose Text labels the columns.
    /// </summary>
    public class ColumnHeader
    {
        /// <summary>
        /// This stub's header always has exactly one row: it is created with one, and Clear puts
        /// back one. The library's ColumnHeader has a settable RowCount for several header rows.
        /// </summary>
        internal readonly List<Row> mRows = new List<Row>();
        private readonly SheetView mSheet;
        private readonly Cells mCells;
        private readonly Rows mRowsView;

        internal ColumnHeader(SheetView sheet)
        {
            mSheet = sheet;
            mRows.Add(new Row(sheet, true));
            mCells = new Cells(mRows);
            mRowsView = new Rows(mRows);
        }

        public Cells Cells
        {
            get { return mCells; }
        }

        public Rows Rows
        {
            get { return mRowsView; }
        }

        internal void Clear()
        {
            mRows.Clear();
            mRows.Add(new Row(mSheet, true));
        }
    }
}
