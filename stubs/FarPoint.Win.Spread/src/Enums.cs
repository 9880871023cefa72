// Stand-in for the third-party library FarPoint.Win.Spread (spreadsheet grid), written only from
// how EasyTeach calls it. Enumerations of the grid.

namespace FarPoint.Win.Spread
{
    /// <summary>
    /// Horizontal placement of a cell's content.
    /// </summary>
    public enum CellHorizontalAlignment
    {
        Left,
        Center,
        Right
    }

    /// <summary>
    /// Vertical placement of a cell's content; content is always centred vertically.
    /// </summary>
    public enum CellVerticalAlignment
    {
        Center
    }

    /// <summary>
    /// Normal lets the user edit unlocked cells; ReadOnly lets the user only look and select.
    /// </summary>
    public enum OperationMode
    {
        Normal,
        ReadOnly
    }

    /// <summary>
    /// When a scroll bar is shown.
    /// </summary>
    public enum ScrollBarPolicy
    {
        AsNeeded,
        Never
    }

    /// <summary>
    /// Which scroll bar shows a tip while it is dragged (stored only).
    /// </summary>
    public enum ScrollTipPolicy
    {
        Horizontal,
        Vertical
    }
}

namespace FarPoint.Win.Spread.Model
{
    /// <summary>
    /// A1 labels columns with letters, R1C1 with numbers.
    /// </summary>
    public enum ReferenceStyle
    {
        A1,
        R1C1
    }

    /// <summary>
    /// MultiRange: several ranges can be selected at once (Ctrl adds a range).
    /// </summary>
    public enum SelectionPolicy
    {
        MultiRange
    }
}
