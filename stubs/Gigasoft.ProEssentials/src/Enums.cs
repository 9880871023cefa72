// Stand-in for the third-party chart library: only the enums that its callers use.
namespace Gigasoft.ProEssentials.Enums
{
    /// <summary>How the axis tick labels are written.</summary>
    public enum AxisNumericFormat
    {
        Decimal,
        Float
    }

    /// <summary>Line style of a vertical X-axis annotation line.</summary>
    public enum LineAnnotationType
    {
        Solid,
        Dash
    }

    /// <summary>Kind of a graph annotation placed in data coordinates.</summary>
    public enum GraphAnnotationShape
    {
        /// <summary>Open line through all points.</summary>
        Line,
        /// <summary>Axis-parallel rectangle outline between two corners.</summary>
        Rectangle,
        /// <summary>Closed outline through all points.</summary>
        Polygon,
        /// <summary>Text written at the first point.</summary>
        Text,
        /// <summary>Marker triangle with its tip at the first point, pointing up.</summary>
        TriangleUp,
        TriangleDown,
        TriangleLeft,
        TriangleRight
    }
}
