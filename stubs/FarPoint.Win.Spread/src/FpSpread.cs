// Stand-in for the third-party library FarPoint.Win.Spread (spreadsheet grid), written only from
// how EasyTeach calls it. The grid control: paints the first sheet, edits, selects, hit-tests,
// scrolls, resizes and prints.

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    /// <summary>
    /// A spreadsheet grid showing its first sheet. Text and number cells are edited in a text
    /// box (EditChange on every change), check box cells toggle on a click or Space
    /// (ButtonClicked with an FpCheckBox). Drag selects a range, Ctrl adds ranges, Shift
    /// extends; a header click selects a whole column or row. Header borders resize columns and
    /// rows that are sizeable.
    /// </summary>
    public class FpSpread : Control, ISupportInitialize
    {
        private const int ResizeMargin = 3;

        private enum DragMode { None, Select, ResizeColumn, ResizeRow }

        private readonly SheetViewCollection mSheets;
        private readonly VScrollBar mVScroll = new VScrollBar();
        private readonly HScrollBar mHScroll = new HScrollBar();
        private readonly CellTextEditor mEditor = new CellTextEditor();
        private readonly FpCheckBox mCheckEditor = new FpCheckBox();
        private BorderStyle mBorderStyle = BorderStyle.Fixed3D;
        private ScrollBarPolicy mHorizontalPolicy = ScrollBarPolicy.AsNeeded;
        private ScrollBarPolicy mVerticalPolicy = ScrollBarPolicy.AsNeeded;
        private bool mVScrollShown;
        private bool mHScrollShown;
        private bool mSyncingScrollBars;
        private bool mLayoutDirty = true;
        private int mTopRow;
        private int mLeftColumn;            // position among the visible columns
        private int mActiveRow = -1;
        private int mActiveColumn = -1;
        private int mAnchorRow;
        private int mAnchorColumn;
        private Cell mEditCell;
        private int mEditRow;
        private int mEditColumn;
        private bool mEditorLoading;
        private DragMode mDrag;
        private bool mDragAddsRange;
        private int mDragIndex;
        private int mDragStart;
        private float mDragStartSize;
        private int mPressRow = -1;
        private int mPressColumn = -1;
        private bool mPressMoved;

        public event EditorNotifyEventHandler EditChange;

        public event EditorNotifyEventHandler ButtonClicked;

        public FpSpread()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            mSheets = new SheetViewCollection(this);
            BackColor = SystemColors.AppWorkspace;
            TextTipAppearance = new TipAppearance();

            mVScroll.Visible = false;
            mHScroll.Visible = false;
            mVScroll.ValueChanged += ScrollBarValueChanged;
            mHScroll.ValueChanged += ScrollBarValueChanged;
            Controls.Add(mVScroll);
            Controls.Add(mHScroll);

            mEditor.Visible = false;
            mEditor.BorderStyle = BorderStyle.None;
            mEditor.TextChanged += EditorTextChanged;
            mEditor.KeyDown += EditorKeyDown;
            mEditor.KeyPress += EditorKeyPress;
            mEditor.Leave += EditorLeave;
            Controls.Add(mEditor);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            SheetChanged(ActiveSheet, true);
        }

        public SheetViewCollection Sheets
        {
            get { return mSheets; }
        }

        /// <summary>
        /// The sheet shown: the first one.
        /// </summary>
        public SheetView ActiveSheet
        {
            // This stub always shows the first sheet, whatever the count. The library's FpSpread
            // shows the sheet chosen by its ActiveSheetIndex, which this stub does not have.
            get { return mSheets.Count > 0 ? mSheets[0] : null; }
        }

        public TipAppearance TextTipAppearance { get; set; }

        /// <summary>
        /// ScrollTipPolicy is only stored here and no tip is ever shown. The library shows a scroll
        /// tip while the chosen scroll bar is dragged.
        /// </summary>
        public ScrollTipPolicy ScrollTipPolicy { get; set; }

        /// <summary>
        /// ScrollBarMaxAlign and ScrollBarShowMax are only stored in this stub and do not change
        /// the scroll bars. The library uses them to adjust how far the scroll bars reach.
        /// </summary>
        public bool ScrollBarMaxAlign { get; set; }

        public bool ScrollBarShowMax { get; set; }

        /// <summary>
        /// AllowUserZoom is only stored and this stub never zooms. The library lets the user zoom
        /// the sheet with Ctrl and the mouse wheel when it is set.
        /// </summary>
        public bool AllowUserZoom { get; set; }

        public ScrollBarPolicy HorizontalScrollBarPolicy
        {
            get { return mHorizontalPolicy; }
            set
            {
                mHorizontalPolicy = value;
                SheetChanged(ActiveSheet, true);
            }
        }

        public ScrollBarPolicy VerticalScrollBarPolicy
        {
            get { return mVerticalPolicy; }
            set
            {
                mVerticalPolicy = value;
                SheetChanged(ActiveSheet, true);
            }
        }

        public BorderStyle BorderStyle
        {
            get { return mBorderStyle; }
            set
            {
                mBorderStyle = value;
                SheetChanged(ActiveSheet, true);
            }
        }

        /// <summary>
        /// The data cell shown at (x, y) in client coordinates; Row and Column -1 on a miss.
        /// </summary>
        public CellRange GetCellFromPixel(int rowViewportIndex, int columnViewportIndex, int x, int y)
        {
            // rowViewportIndex and columnViewportIndex are ignored because this stub has a single
            // viewport. The library uses them to pick the viewport whose pixels are tested.
            GridLayout layout = ScreenLayout();
            if (layout != null && y >= layout.DataTop && x >= layout.DataLeft)
            {
                int row = layout.RowAt(y);
                int column = layout.ColumnAt(x);
                if (row >= 0 && column >= 0)
                    return new CellRange(row, column, 1, 1);
            }
            return new CellRange(-1, -1, 0, 0);
        }

        public SpreadView GetRootWorkbook()
        {
            return new SpreadView(this);
        }

        /// <summary>
        /// Pages needed to print the sheet into rect: as many whole rows per page as fit under
        /// the column header; at least one page.
        /// </summary>
        public int GetOwnerPrintPageCount(Graphics g, Rectangle rect, int sheetIndex)
        {
            return PrintPageStarts(mSheets[sheetIndex], rect, g).Count;
        }

        /// <summary>
        /// Draws page pageNumber (from 1) of the sheet into rect on g.
        /// </summary>
        public void OwnerPrintDraw(Graphics g, Rectangle rect, int sheetIndex, int pageNumber)
        {
            SheetView sheet = mSheets[sheetIndex];
            List<int> starts = PrintPageStarts(sheet, rect, g);
            if (pageNumber < 1 || pageNumber > starts.Count)
                return;
            GridLayout layout = BuildLayout(sheet, rect, starts[pageNumber - 1], 0, false, g);
            DrawGrid(g, sheet, layout, false);
        }

        internal CellRange HitColumnHeader(int x, int y)
        {
            GridLayout layout = ScreenLayout();
            if (layout != null && y >= layout.Area.Top && y < layout.DataTop && x >= layout.DataLeft)
            {
                int column = layout.ColumnAt(x);
                if (column >= 0)
                    return new CellRange(0, column, 1, 1);
            }
            return new CellRange(-1, -1, 0, 0);
        }

        internal CellRange HitRowHeader(int x, int y)
        {
            GridLayout layout = ScreenLayout();
            if (layout != null && x >= layout.Area.Left && x < layout.DataLeft && y >= layout.DataTop)
            {
                int row = layout.RowAt(y);
                if (row >= 0)
                    return new CellRange(row, 0, 1, 1);
            }
            return new CellRange(-1, -1, 0, 0);
        }

        /// <summary>
        /// Called by a sheet after a change; structural changes also end an edit and keep the
        /// active cell inside the sheet.
        /// </summary>
        internal void SheetChanged(SheetView sheet, bool structure)
        {
            if (sheet == null || sheet != ActiveSheet)
                return;
            if (structure)
            {
                if (mEditCell != null)
                    EndEdit(false, false);
                if (mActiveRow >= sheet.RowCount || mActiveColumn >= sheet.ColumnCount)
                {
                    mActiveRow = -1;
                    mActiveColumn = -1;
                }
                mLayoutDirty = true;
            }
            Invalidate();
        }

        /// <summary>
        /// A program write to the cell being edited ends the edit without taking its text.
        /// </summary>
        internal void CellContentChanging(Cell cell)
        {
            if (cell == mEditCell)
                EndEdit(false, false);
        }

        protected virtual void OnEditChange(EditorNotifyEventArgs e)
        {
            EditorNotifyEventHandler handler = EditChange;
            if (handler != null)
                handler(this, e);
        }

        protected virtual void OnButtonClicked(EditorNotifyEventArgs e)
        {
            EditorNotifyEventHandler handler = ButtonClicked;
            if (handler != null)
                handler(this, e);
        }

        #region Layout

        /// <summary>
        /// Where rows, columns and headers of a sheet lie in an area (screen or page).
        /// </summary>
        private sealed class GridLayout
        {
            public Rectangle Area;
            public int HeaderHeight;
            public int RowHeaderWidth;
            public readonly List<int> Columns = new List<int>();
            public readonly List<int> ColumnX = new List<int>();
            public readonly List<int> ColumnWidth = new List<int>();
            public readonly List<int> Rows = new List<int>();
            public readonly List<int> RowY = new List<int>();
            public readonly List<int> RowHeight = new List<int>();

            public int DataLeft
            {
                get { return Area.X + RowHeaderWidth; }
            }

            public int DataTop
            {
                get { return Area.Y + HeaderHeight; }
            }

            public int ColumnAt(int x)
            {
                for (int i = 0; i < Columns.Count; i++)
                {
                    if (x >= ColumnX[i] && x < ColumnX[i] + ColumnWidth[i] && x < Area.Right)
                        return Columns[i];
                }
                return -1;
            }

            public int RowAt(int y)
            {
                for (int i = 0; i < Rows.Count; i++)
                {
                    if (y >= RowY[i] && y < RowY[i] + RowHeight[i] && y < Area.Bottom)
                        return Rows[i];
                }
                return -1;
            }

            public Rectangle CellRect(int row, int column)
            {
                int i = Rows.IndexOf(row);
                int j = Columns.IndexOf(column);
                if (i < 0 || j < 0)
                    return Rectangle.Empty;
                return new Rectangle(ColumnX[j], RowY[i], ColumnWidth[j], RowHeight[i]);
            }
        }

        private int BorderWidth
        {
            get
            {
                switch (mBorderStyle)
                {
                    case BorderStyle.None: return 0;
                    case BorderStyle.FixedSingle: return 1;
                    default: return 2;
                }
            }
        }

        private Rectangle InnerRect
        {
            get
            {
                int b = BorderWidth;
                return new Rectangle(b, b, Math.Max(0, ClientSize.Width - 2 * b), Math.Max(0, ClientSize.Height - 2 * b));
            }
        }

        private Rectangle ViewRect
        {
            get
            {
                Rectangle r = InnerRect;
                if (mVScrollShown)
                    r.Width = Math.Max(0, r.Width - SystemInformation.VerticalScrollBarWidth);
                if (mHScrollShown)
                    r.Height = Math.Max(0, r.Height - SystemInformation.HorizontalScrollBarHeight);
                return r;
            }
        }

        private static int RowHeaderWidthOf(SheetView sheet, Font font, Graphics g)
        {
            if (!sheet.RowHeaderVisible)
                return 0;
            int text = (int)Math.Ceiling(g.MeasureString(Math.Max(1, sheet.RowCount).ToString(), font).Width);
            return Math.Max(32, text + 10);
        }

        private static int HeaderHeightOf(SheetView sheet)
        {
            return sheet.ColumnHeaderVisible ? sheet.ColumnHeader.mRows[0].PixelHeight : 0;
        }

        /// <summary>
        /// Lays out the sheet from firstRow and the visible column number firstColumn. With
        /// partial false only whole rows are taken (at least one).
        /// </summary>
        private GridLayout BuildLayout(SheetView sheet, Rectangle area, int firstRow, int firstColumn, bool partial, Graphics g)
        {
            GridLayout layout = new GridLayout();
            layout.Area = area;
            layout.HeaderHeight = HeaderHeightOf(sheet);
            layout.RowHeaderWidth = RowHeaderWidthOf(sheet, Font, g);

            int x = layout.DataLeft;
            int position = 0;
            for (int c = 0; c < sheet.ColumnCount && x < area.Right; c++)
            {
                Column column = sheet.mColumns[c];
                if (!column.Visible)
                    continue;
                if (position++ < firstColumn)
                    continue;
                int w = (int)Math.Round(column.Width);
                layout.Columns.Add(c);
                layout.ColumnX.Add(x);
                layout.ColumnWidth.Add(w);
                x += w;
            }

            int y = layout.DataTop;
            for (int r = Math.Max(0, firstRow); r < sheet.RowCount && y < area.Bottom; r++)
            {
                int h = sheet.mRows[r].PixelHeight;
                if (!partial && y + h > area.Bottom && layout.Rows.Count > 0)
                    break;
                layout.Rows.Add(r);
                layout.RowY.Add(y);
                layout.RowHeight.Add(h);
                y += h;
            }
            return layout;
        }

        private GridLayout ScreenLayout()
        {
            SheetView sheet = ActiveSheet;
            if (sheet == null)
                return null;
            if (mLayoutDirty)
                UpdateScrollBars();
            using (Graphics g = CreateGraphics())
            {
                return BuildLayout(sheet, ViewRect, mTopRow, mLeftColumn, true, g);
            }
        }

        private List<int> PrintPageStarts(SheetView sheet, Rectangle rect, Graphics g)
        {
            List<int> starts = new List<int>();
            int row = 0;
            do
            {
                starts.Add(row);
                GridLayout layout = BuildLayout(sheet, rect, row, 0, false, g);
                row += Math.Max(1, layout.Rows.Count);
            }
            while (row < sheet.RowCount);
            return starts;
        }

        /// <summary>
        /// The first index from which the rest of the sizes fits into avail.
        /// </summary>
        private static int LastFirstIndex(List<int> sizes, int avail)
        {
            int index = sizes.Count;
            int sum = 0;
            while (index > 0 && sum + sizes[index - 1] <= avail)
            {
                index--;
                sum += sizes[index];
            }
            return Math.Max(0, Math.Min(index, sizes.Count - 1));
        }

        /// <summary>
        /// Shows the scroll bars the policies and the content need, and keeps the first row and
        /// column within reach.
        /// </summary>
        private void UpdateScrollBars()
        {
            mLayoutDirty = false;
            SheetView sheet = ActiveSheet;
            Rectangle inner = InnerRect;
            List<int> heights = new List<int>();
            List<int> widths = new List<int>();
            int headerHeight = 0;
            int rowHeaderWidth = 0;
            if (sheet != null)
            {
                foreach (Row row in sheet.mRows)
                    heights.Add(row.PixelHeight);
                foreach (Column column in sheet.mColumns)
                {
                    if (column.Visible)
                        widths.Add((int)Math.Round(column.Width));
                }
                headerHeight = HeaderHeightOf(sheet);
                using (Graphics g = CreateGraphics())
                {
                    rowHeaderWidth = RowHeaderWidthOf(sheet, Font, g);
                }
            }
            int totalHeight = Sum(heights);
            int totalWidth = Sum(widths);
            int barWidth = SystemInformation.VerticalScrollBarWidth;
            int barHeight = SystemInformation.HorizontalScrollBarHeight;

            bool needV = false;
            bool needH = false;
            for (int pass = 0; pass < 2; pass++)
            {
                needV = mVerticalPolicy == ScrollBarPolicy.AsNeeded
                    && totalHeight > inner.Height - headerHeight - (needH ? barHeight : 0);
                needH = mHorizontalPolicy == ScrollBarPolicy.AsNeeded
                    && totalWidth > inner.Width - rowHeaderWidth - (needV ? barWidth : 0);
            }
            int availHeight = inner.Height - headerHeight - (needH ? barHeight : 0);
            int availWidth = inner.Width - rowHeaderWidth - (needV ? barWidth : 0);
            int maxTop = LastFirstIndex(heights, availHeight);
            int maxLeft = LastFirstIndex(widths, availWidth);
            mTopRow = Math.Max(0, Math.Min(mTopRow, maxTop));
            mLeftColumn = Math.Max(0, Math.Min(mLeftColumn, maxLeft));

            mSyncingScrollBars = true;
            try
            {
                SetScrollBar(mVScroll, needV, maxTop, heights.Count - maxTop, mTopRow,
                    new Rectangle(inner.Right - barWidth, inner.Top, barWidth, inner.Height - (needH ? barHeight : 0)));
                SetScrollBar(mHScroll, needH, maxLeft, widths.Count - maxLeft, mLeftColumn,
                    new Rectangle(inner.Left, inner.Bottom - barHeight, inner.Width - (needV ? barWidth : 0), barHeight));
            }
            finally
            {
                mSyncingScrollBars = false;
            }
            mVScrollShown = needV;
            mHScrollShown = needH;
        }

        private static void SetScrollBar(ScrollBar bar, bool shown, int maxFirst, int page, int value, Rectangle bounds)
        {
            if (shown)
            {
                bar.Value = 0;
                bar.Minimum = 0;
                bar.SmallChange = 1;
                bar.LargeChange = Math.Max(1, page);
                bar.Maximum = maxFirst + bar.LargeChange - 1;
                bar.Value = value;
                bar.Bounds = bounds;
            }
            bar.Visible = shown;
        }

        private static int Sum(List<int> values)
        {
            int sum = 0;
            foreach (int v in values)
                sum += v;
            return sum;
        }

        private void ScrollBarValueChanged(object sender, EventArgs e)
        {
            if (mSyncingScrollBars)
                return;
            if (mEditCell != null)
                EndEdit(true, false);
            mTopRow = mVScroll.Value;
            mLeftColumn = mHScroll.Value;
            Invalidate();
        }

        /// <summary>
        /// Scrolls so that the cell is fully shown.
        /// </summary>
        private void EnsureVisible(int row, int column)
        {
            SheetView sheet = ActiveSheet;
            if (mLayoutDirty)
                UpdateScrollBars();
            Rectangle view = ViewRect;
            int dataBottom = view.Bottom;
            int dataRight = view.Right;
            if (row < mTopRow)
                mTopRow = row;
            else
            {
                while (mTopRow < row)
                {
                    GridLayout layout = ScreenLayout();
                    int i = layout.Rows.IndexOf(row);
                    if (i >= 0 && layout.RowY[i] + layout.RowHeight[i] <= dataBottom)
                        break;
                    mTopRow++;
                }
            }
            int position = 0;
            for (int c = 0; c < column; c++)
            {
                if (sheet.mColumns[c].Visible)
                    position++;
            }
            if (position < mLeftColumn)
                mLeftColumn = position;
            else
            {
                while (mLeftColumn < position)
                {
                    GridLayout layout = ScreenLayout();
                    int j = layout.Columns.IndexOf(column);
                    if (j >= 0 && layout.ColumnX[j] + layout.ColumnWidth[j] <= dataRight)
                        break;
                    mLeftColumn++;
                }
            }
            mLayoutDirty = true;
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            mLayoutDirty = true;
            if (mEditCell != null)
                EndEdit(true, false);
            base.OnResize(e);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            mLayoutDirty = true;
            base.OnFontChanged(e);
        }

        #endregion

        #region Painting

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            using (Brush back = new SolidBrush(BackColor))
            {
                g.FillRectangle(back, ClientRectangle);
            }
            GridLayout layout = ScreenLayout();
            if (layout != null)
                DrawGrid(g, ActiveSheet, layout, true);
            if (mVScrollShown && mHScrollShown)
            {
                Rectangle inner = InnerRect;
                g.FillRectangle(SystemBrushes.Control, inner.Right - SystemInformation.VerticalScrollBarWidth,
                    inner.Bottom - SystemInformation.HorizontalScrollBarHeight,
                    SystemInformation.VerticalScrollBarWidth, SystemInformation.HorizontalScrollBarHeight);
            }
            if (mBorderStyle == BorderStyle.FixedSingle)
                ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            else if (mBorderStyle == BorderStyle.Fixed3D)
                ControlPaint.DrawBorder3D(g, ClientRectangle, Border3DStyle.Sunken);
            base.OnPaint(e);
        }

        private void DrawGrid(Graphics g, SheetView sheet, GridLayout layout, bool screen)
        {
            GraphicsState state = g.Save();
            g.IntersectClip(layout.Area);
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
            using (Pen gridPen = new Pen(Color.LightGray))
            using (Pen headerPen = new Pen(SystemColors.ControlDark))
            {
                format.LineAlignment = StringAlignment.Center;
                format.Trimming = StringTrimming.EllipsisCharacter;

                if (layout.HeaderHeight > 0)
                {
                    if (layout.RowHeaderWidth > 0)
                        DrawHeaderCell(g, new Rectangle(layout.Area.X, layout.Area.Y, layout.RowHeaderWidth, layout.HeaderHeight), "", headerPen, format);
                    for (int j = 0; j < layout.Columns.Count; j++)
                    {
                        int column = layout.Columns[j];
                        CellRange covering = sheet.HeaderSpanCovering(column);
                        if (covering != null && layout.Columns.Contains(covering.Column))
                            continue;
                        int width = layout.ColumnWidth[j];
                        CellRange span = sheet.HeaderSpanAt(column);
                        if (span != null)
                        {
                            for (int k = j + 1; k < layout.Columns.Count && layout.Columns[k] < span.Column + span.ColumnCount; k++)
                                width += layout.ColumnWidth[k];
                        }
                        DrawHeaderCell(g, new Rectangle(layout.ColumnX[j], layout.Area.Y, width, layout.HeaderHeight),
                            sheet.ColumnLabel(column), headerPen, format);
                    }
                }
                if (layout.RowHeaderWidth > 0)
                {
                    for (int i = 0; i < layout.Rows.Count; i++)
                    {
                        DrawHeaderCell(g, new Rectangle(layout.Area.X, layout.RowY[i], layout.RowHeaderWidth, layout.RowHeight[i]),
                            (layout.Rows[i] + 1).ToString(), headerPen, format);
                    }
                }

                for (int i = 0; i < layout.Rows.Count; i++)
                {
                    for (int j = 0; j < layout.Columns.Count; j++)
                    {
                        Rectangle rect = new Rectangle(layout.ColumnX[j], layout.RowY[i], layout.ColumnWidth[j], layout.RowHeight[i]);
                        DrawCell(g, sheet, layout.Rows[i], layout.Columns[j], rect, screen, gridPen, format);
                    }
                }

                if (!screen && layout.Columns.Count > 0)
                {
                    int last = layout.Columns.Count - 1;
                    int right = layout.ColumnX[last] + layout.ColumnWidth[last];
                    int bottom = layout.Rows.Count > 0 ? layout.RowY[layout.Rows.Count - 1] + layout.RowHeight[layout.Rows.Count - 1] : layout.DataTop;
                    g.DrawRectangle(headerPen, layout.Area.X, layout.Area.Y, Math.Min(right, layout.Area.Right) - layout.Area.X - 1, Math.Min(bottom, layout.Area.Bottom) - layout.Area.Y - 1);
                }

                if (screen && mActiveRow >= 0 && mActiveColumn >= 0)
                {
                    Rectangle active = layout.CellRect(mActiveRow, mActiveColumn);
                    if (!active.IsEmpty)
                    {
                        using (Pen activePen = new Pen(Focused || mEditCell != null ? Color.Black : Color.DimGray, 2))
                        {
                            g.DrawRectangle(activePen, active.X + 1, active.Y + 1, active.Width - 2, active.Height - 2);
                        }
                    }
                }
            }
            g.Restore(state);
        }

        private void DrawHeaderCell(Graphics g, Rectangle rect, string text, Pen pen, StringFormat format)
        {
            g.FillRectangle(SystemBrushes.Control, rect);
            g.DrawLine(pen, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1);
            g.DrawLine(pen, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
            format.Alignment = StringAlignment.Center;
            using (Brush brush = new SolidBrush(Enabled ? SystemColors.ControlText : SystemColors.GrayText))
            {
                g.DrawString(text, Font, brush, rect, format);
            }
        }

        private void DrawCell(Graphics g, SheetView sheet, int row, int column, Rectangle rect, bool screen, Pen gridPen, StringFormat format)
        {
            Column col = sheet.mColumns[column];
            Cell cell = sheet.FindCell(row, column);
            object value = cell != null ? cell.mValue : null;
            Color back = sheet.GetBackColor(row, column);
            if (screen && sheet.IsSelected(row, column))
                back = Blend(back, SystemColors.Highlight, 0.35);
            Color fore = screen && !Enabled ? SystemColors.GrayText : sheet.GetForeColor(row, column);
            using (Brush backBrush = new SolidBrush(back))
            {
                g.FillRectangle(backBrush, rect);
            }

            Rectangle content = Rectangle.Inflate(rect, -2, -1);
            BaseCellType type = col.CellType;
            if (type is CheckBoxCellType)
            {
                int size = Math.Min(13, Math.Min(content.Width, content.Height));
                Rectangle box = new Rectangle(AlignX(content, size, col.HorizontalAlignment), content.Y + (content.Height - size) / 2, size, size);
                ButtonState state = CheckBoxCellType.IsChecked(value) ? ButtonState.Checked : ButtonState.Normal;
                if (!screen)
                    state |= ButtonState.Flat;
                else if (!Enabled || sheet.OperationMode == OperationMode.ReadOnly || sheet.IsLocked(row, column))
                    state |= ButtonState.Inactive;
                if (size > 0)
                    ControlPaint.DrawCheckBox(g, box, state);
            }
            else if (value is Image)
            {
                Image image = (Image)value;
                double scale = Math.Min(1.0, Math.Min((double)content.Width / image.Width, (double)content.Height / image.Height));
                int w = (int)(image.Width * scale);
                int h = (int)(image.Height * scale);
                if (w > 0 && h > 0)
                    g.DrawImage(image, new Rectangle(AlignX(content, w, col.HorizontalAlignment), content.Y + (content.Height - h) / 2, w, h));
            }
            else
            {
                string text = type != null ? type.Format(value) : BaseCellType.FormatGeneral(value);
                switch (col.HorizontalAlignment)
                {
                    case CellHorizontalAlignment.Center: format.Alignment = StringAlignment.Center; break;
                    case CellHorizontalAlignment.Right: format.Alignment = StringAlignment.Far; break;
                    default: format.Alignment = StringAlignment.Near; break;
                }
                using (Brush foreBrush = new SolidBrush(fore))
                {
                    g.DrawString(text, Font, foreBrush, content, format);
                }
            }
            g.DrawLine(gridPen, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1);
            g.DrawLine(gridPen, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
        }

        private static int AlignX(Rectangle content, int width, CellHorizontalAlignment alignment)
        {
            switch (alignment)
            {
                case CellHorizontalAlignment.Center: return content.X + (content.Width - width) / 2;
                case CellHorizontalAlignment.Right: return content.Right - width;
                default: return content.X;
            }
        }

        private static Color Blend(Color a, Color b, double amount)
        {
            return Color.FromArgb(
                (int)(a.R + (b.R - a.R) * amount),
                (int)(a.G + (b.G - a.G) * amount),
                (int)(a.B + (b.B - a.B) * amount));
        }

        #endregion

        #region Editing

        /// <summary>
        /// The text editor of text and number cells; Enter and Escape reach it even on a form
        /// with accept and cancel buttons.
        /// </summary>
        private sealed class CellTextEditor : TextBox
        {
            protected override bool IsInputKey(Keys keyData)
            {
                Keys key = keyData & Keys.KeyCode;
                if (key == Keys.Enter || key == Keys.Escape || key == Keys.Up || key == Keys.Down)
                    return true;
                return base.IsInputKey(keyData);
            }
        }

        private bool CanEdit(SheetView sheet, int row, int column)
        {
            return sheet != null && Enabled && sheet.OperationMode == OperationMode.Normal
                && row >= 0 && row < sheet.RowCount && column >= 0 && column < sheet.ColumnCount
                && sheet.mColumns[column].Visible && !sheet.IsLocked(row, column);
        }

        private static BaseCellType TypeOf(SheetView sheet, int column)
        {
            return sheet.mColumns[column].CellType;
        }

        private static bool EditsAsText(SheetView sheet, int column)
        {
            BaseCellType type = TypeOf(sheet, column);
            return type == null || type.EditsAsText;
        }

        /// <summary>
        /// Opens the text editor on the cell; a typed first character replaces the text.
        /// </summary>
        private void StartEdit(int row, int column, string typed)
        {
            SheetView sheet = ActiveSheet;
            if (!CanEdit(sheet, row, column) || !EditsAsText(sheet, column))
                return;
            BaseCellType type = TypeOf(sheet, column);
            if (typed != null && type != null && !type.AcceptsChar(typed[0]))
                return;
            EnsureVisible(row, column);
            GridLayout layout = ScreenLayout();
            Rectangle rect = layout.CellRect(row, column);
            if (rect.IsEmpty)
                return;
            Rectangle view = ViewRect;
            rect.Intersect(view);

            mEditCell = sheet.Cells[row, column];
            mEditRow = row;
            mEditColumn = column;
            mActiveRow = row;
            mActiveColumn = column;
            mEditorLoading = true;
            mEditor.Text = mEditCell.Text;
            mEditorLoading = false;
            mEditor.Font = Font;
            mEditor.BackColor = sheet.GetBackColor(row, column);
            mEditor.ForeColor = sheet.GetForeColor(row, column);
            switch (sheet.mColumns[column].HorizontalAlignment)
            {
                case CellHorizontalAlignment.Center: mEditor.TextAlign = HorizontalAlignment.Center; break;
                case CellHorizontalAlignment.Right: mEditor.TextAlign = HorizontalAlignment.Right; break;
                default: mEditor.TextAlign = HorizontalAlignment.Left; break;
            }
            int editorHeight = mEditor.PreferredHeight;
            mEditor.Bounds = new Rectangle(rect.X + 2, rect.Y + Math.Max(1, (rect.Height - editorHeight) / 2),
                Math.Max(1, rect.Width - 4), Math.Min(editorHeight, Math.Max(1, rect.Height - 2)));
            mEditor.Visible = true;
            mEditor.Focus();
            if (typed != null)
            {
                mEditor.Text = typed;
                mEditor.SelectionStart = mEditor.Text.Length;
            }
            else
                mEditor.SelectAll();
            Invalidate();
        }

        /// <summary>
        /// Closes the editor; with commit the text becomes the cell's value as its type parses
        /// it (text that does not parse keeps the old value).
        /// </summary>
        private void EndEdit(bool commit, bool refocus)
        {
            Cell cell = mEditCell;
            if (cell == null)
                return;
            mEditCell = null;
            SheetView sheet = ActiveSheet;
            if (commit && sheet != null && mEditColumn < sheet.ColumnCount)
            {
                BaseCellType type = TypeOf(sheet, mEditColumn);
                object value = mEditor.Text;
                if (type == null || type.TryParse(mEditor.Text, out value))
                    cell.mValue = value;
            }
            bool hadFocus = mEditor.Focused;
            mEditor.Visible = false;
            if (refocus || hadFocus)
                Focus();
            Invalidate();
        }

        private void EditorTextChanged(object sender, EventArgs e)
        {
            if (mEditorLoading || mEditCell == null)
                return;
            OnEditChange(new EditorNotifyEventArgs(mEditor, mEditRow, mEditColumn));
        }

        private void EditorKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    EndEdit(true, true);
                    e.SuppressKeyPress = true;
                    break;
                case Keys.Escape:
                    EndEdit(false, true);
                    e.SuppressKeyPress = true;
                    break;
                case Keys.Up:
                    EndEdit(true, true);
                    MoveActive(-1, 0);
                    e.SuppressKeyPress = true;
                    break;
                case Keys.Down:
                    EndEdit(true, true);
                    MoveActive(1, 0);
                    e.SuppressKeyPress = true;
                    break;
            }
        }

        private void EditorKeyPress(object sender, KeyPressEventArgs e)
        {
            SheetView sheet = ActiveSheet;
            if (mEditCell == null || sheet == null)
                return;
            BaseCellType type = TypeOf(sheet, mEditColumn);
            if (type != null && !type.AcceptsChar(e.KeyChar))
                e.Handled = true;
        }

        private void EditorLeave(object sender, EventArgs e)
        {
            EndEdit(true, false);
        }

        /// <summary>
        /// Toggles a check box cell and raises ButtonClicked with the check box editor.
        /// </summary>
        private void ToggleCheckBox(int row, int column)
        {
            SheetView sheet = ActiveSheet;
            if (!CanEdit(sheet, row, column) || !(TypeOf(sheet, column) is CheckBoxCellType))
                return;
            Cell cell = sheet.Cells[row, column];
            // ThreeState is ignored here, so the cell only toggles between true and false. The
            // library also passes through an indeterminate state when ThreeState is set.
            bool now = !CheckBoxCellType.IsChecked(cell.Value);
            cell.Value = now;
            mCheckEditor.Checked = now;
            OnButtonClicked(new EditorNotifyEventArgs(mCheckEditor, row, column));
        }

        #endregion

        #region Mouse and keyboard

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (mEditCell != null)
                EndEdit(true, false);
            if (!Focused)
                Focus();
            SheetView sheet = ActiveSheet;
            if (sheet != null && e.Button == MouseButtons.Left)
                LeftButtonDown(sheet, e.X, e.Y);
            base.OnMouseDown(e);
        }

        private void LeftButtonDown(SheetView sheet, int x, int y)
        {
            GridLayout layout = ScreenLayout();
            mPressRow = -1;
            mPressColumn = -1;
            int edge = ColumnEdgeAt(sheet, layout, x, y);
            if (edge >= 0)
            {
                mDrag = DragMode.ResizeColumn;
                mDragIndex = edge;
                mDragStart = x;
                mDragStartSize = sheet.mColumns[edge].Width;
                return;
            }
            edge = RowEdgeAt(sheet, layout, x, y);
            if (edge >= 0)
            {
                mDrag = DragMode.ResizeRow;
                mDragIndex = edge;
                mDragStart = y;
                mDragStartSize = sheet.mRows[edge].Height;
                return;
            }

            bool ctrl = (ModifierKeys & Keys.Control) != 0;
            bool shift = (ModifierKeys & Keys.Shift) != 0;
            CellRange cell = GetCellFromPixel(0, 0, x, y);
            if (cell.Row >= 0)
            {
                mPressRow = cell.Row;
                mPressColumn = cell.Column;
                mPressMoved = false;
                if (shift && mActiveRow >= 0)
                {
                    if (ctrl && sheet.mSelections.Count > 0)
                        sheet.mSelections.RemoveAt(sheet.mSelections.Count - 1);
                    else
                        sheet.mSelections.Clear();
                    sheet.mSelections.Add(CellRange.FromCorners(mAnchorRow, mAnchorColumn, cell.Row, cell.Column));
                    mPressMoved = true;
                }
                else
                {
                    if (!ctrl)
                        sheet.mSelections.Clear();
                    else
                        sheet.mSelections.Add(new CellRange(cell.Row, cell.Column, 1, 1));
                    mAnchorRow = cell.Row;
                    mAnchorColumn = cell.Column;
                    mActiveRow = cell.Row;
                    mActiveColumn = cell.Column;
                    mDragAddsRange = ctrl;
                }
                mDrag = DragMode.Select;
            }
            else
            {
                CellRange header = HitColumnHeader(x, y);
                if (header.Column >= 0)
                {
                    if (!ctrl)
                        sheet.mSelections.Clear();
                    sheet.mSelections.Add(new CellRange(-1, header.Column, -1, 1));
                }
                else
                {
                    header = HitRowHeader(x, y);
                    if (header.Row >= 0)
                    {
                        if (!ctrl)
                            sheet.mSelections.Clear();
                        sheet.mSelections.Add(new CellRange(header.Row, -1, 1, -1));
                    }
                    else if (layout != null && x >= layout.Area.Left && x < layout.DataLeft
                        && y >= layout.Area.Top && y < layout.DataTop)
                    {
                        sheet.mSelections.Clear();
                        sheet.mSelections.Add(new CellRange(-1, -1, -1, -1));
                    }
                }
            }
            Invalidate();
        }

        /// <summary>
        /// The sizeable column whose right border in the column header is at (x, y), or -1.
        /// </summary>
        private static int ColumnEdgeAt(SheetView sheet, GridLayout layout, int x, int y)
        {
            if (layout == null || y < layout.Area.Top || y >= layout.DataTop)
                return -1;
            for (int j = 0; j < layout.Columns.Count; j++)
            {
                int right = layout.ColumnX[j] + layout.ColumnWidth[j];
                if (Math.Abs(x - right) <= ResizeMargin && sheet.mColumns[layout.Columns[j]].mSizeable)
                    return layout.Columns[j];
            }
            return -1;
        }

        /// <summary>
        /// The sizeable row whose bottom border in the row header is at (x, y), or -1.
        /// </summary>
        private static int RowEdgeAt(SheetView sheet, GridLayout layout, int x, int y)
        {
            if (layout == null || x < layout.Area.Left || x >= layout.DataLeft)
                return -1;
            for (int i = 0; i < layout.Rows.Count; i++)
            {
                int bottom = layout.RowY[i] + layout.RowHeight[i];
                if (Math.Abs(y - bottom) <= ResizeMargin && sheet.mRows[layout.Rows[i]].mSizeable)
                    return layout.Rows[i];
            }
            return -1;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            SheetView sheet = ActiveSheet;
            if (sheet != null)
            {
                if (mDrag == DragMode.ResizeColumn && mDragIndex < sheet.ColumnCount)
                    sheet.mColumns[mDragIndex].Width = Math.Max(4, mDragStartSize + e.X - mDragStart);
                else if (mDrag == DragMode.ResizeRow && mDragIndex < sheet.RowCount)
                    sheet.mRows[mDragIndex].Height = Math.Max(4, mDragStartSize + e.Y - mDragStart);
                else if (mDrag == DragMode.Select && (e.Button & MouseButtons.Left) != 0)
                {
                    CellRange cell = GetCellFromPixel(0, 0, e.X, e.Y);
                    if (cell.Row >= 0 && (mPressMoved || cell.Row != mAnchorRow || cell.Column != mAnchorColumn))
                    {
                        mPressMoved = true;
                        if (mDragAddsRange && sheet.mSelections.Count > 0)
                            sheet.mSelections.RemoveAt(sheet.mSelections.Count - 1);
                        else if (!mDragAddsRange)
                            sheet.mSelections.Clear();
                        sheet.mSelections.Add(CellRange.FromCorners(mAnchorRow, mAnchorColumn, cell.Row, cell.Column));
                        Invalidate();
                    }
                }
                else if (mDrag == DragMode.None)
                {
                    GridLayout layout = ScreenLayout();
                    if (ColumnEdgeAt(sheet, layout, e.X, e.Y) >= 0)
                        Cursor = Cursors.VSplit;
                    else if (RowEdgeAt(sheet, layout, e.X, e.Y) >= 0)
                        Cursor = Cursors.HSplit;
                    else
                        Cursor = Cursors.Default;
                }
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            SheetView sheet = ActiveSheet;
            if (sheet != null && e.Button == MouseButtons.Left)
            {
                if (mDrag == DragMode.Select && !mPressMoved && mPressRow >= 0)
                {
                    CellRange cell = GetCellFromPixel(0, 0, e.X, e.Y);
                    if (cell.Row == mPressRow && cell.Column == mPressColumn)
                        ToggleCheckBox(cell.Row, cell.Column);
                }
                mDrag = DragMode.None;
            }
            base.OnMouseUp(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                CellRange cell = GetCellFromPixel(0, 0, e.X, e.Y);
                if (cell.Row >= 0)
                    StartEdit(cell.Row, cell.Column, null);
            }
            base.OnMouseDoubleClick(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (mEditCell != null)
                EndEdit(true, false);
            mTopRow = Math.Max(0, mTopRow - Math.Sign(e.Delta) * 3);
            mLayoutDirty = true;
            Invalidate();
            base.OnMouseWheel(e);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            SheetView sheet = ActiveSheet;
            if (sheet != null && mEditCell == null)
            {
                // Only the arrow keys, F2 and Space act in this stub. The library's input maps
                // also handle keys such as Tab, Home, End, Page Up and Page Down.
                switch (e.KeyCode)
                {
                    case Keys.Up: MoveActive(-1, 0); e.Handled = true; break;
                    case Keys.Down: MoveActive(1, 0); e.Handled = true; break;
                    case Keys.Left: MoveActive(0, -1); e.Handled = true; break;
                    case Keys.Right: MoveActive(0, 1); e.Handled = true; break;
                    case Keys.F2: StartEdit(mActiveRow, mActiveColumn, null); e.Handled = true; break;
                    case Keys.Space:
                        if (mActiveRow >= 0 && TypeOf(sheet, mActiveColumn) is CheckBoxCellType)
                        {
                            ToggleCheckBox(mActiveRow, mActiveColumn);
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                        }
                        break;
                }
            }
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (mEditCell == null && mActiveRow >= 0 && !char.IsControl(e.KeyChar))
            {
                StartEdit(mActiveRow, mActiveColumn, e.KeyChar.ToString());
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        /// <summary>
        /// Moves the active cell, skipping hidden columns, and clears the selection.
        /// </summary>
        private void MoveActive(int rowStep, int columnStep)
        {
            SheetView sheet = ActiveSheet;
            if (sheet == null || sheet.RowCount == 0 || sheet.ColumnCount == 0)
                return;
            int row = mActiveRow < 0 ? 0 : Math.Max(0, Math.Min(sheet.RowCount - 1, mActiveRow + rowStep));
            int column = mActiveColumn < 0 ? 0 : mActiveColumn;
            if (columnStep != 0 || !sheet.mColumns[column].Visible)
            {
                int step = columnStep < 0 ? -1 : 1;
                int c = column + columnStep;
                while (c >= 0 && c < sheet.ColumnCount && !sheet.mColumns[c].Visible)
                    c += step;
                if (c >= 0 && c < sheet.ColumnCount)
                    column = c;
            }
            if (!sheet.mColumns[column].Visible)
                return;
            mActiveRow = row;
            mActiveColumn = column;
            mAnchorRow = row;
            mAnchorColumn = column;
            sheet.mSelections.Clear();
            EnsureVisible(row, column);
        }

        #endregion
    }
}
