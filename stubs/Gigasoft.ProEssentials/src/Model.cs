// Stand-in for the third-party chart library: the objects a Pesgo keeps and paints.
using System.Drawing;
using System.Drawing.Drawing2D;
using Gigasoft.ProEssentials.Enums;

namespace Gigasoft.ProEssentials
{
    /// <summary>Annotations of a chart; Line holds the vertical X-axis lines.</summary>
    public class PeAnnotation
    {
        private readonly PeLineAnnotation mLine = new PeLineAnnotation();

        public PeLineAnnotation Line
        {
            get { return mLine; }
        }
    }

    /// <summary>Vertical lines across the graph at the X values of XAxis, drawn while XAxisShow is set.</summary>
    public class PeLineAnnotation
    {
        public OneDimensionalDoubleArray XAxis { get; set; } = new OneDimensionalDoubleArray(0);
        public OneDimensionalLineAnnotationTypeArray XAxisType { get; set; } = new OneDimensionalLineAnnotationTypeArray(0);
        public OneDimensionalColorArray XAxisColor { get; set; } = new OneDimensionalColorArray(0);
        public OneDimensionalStringArray XAxisText { get; set; } = new OneDimensionalStringArray(0);
        public bool XAxisShow { get; set; }
    }

    public class PeGrid
    {
        private readonly PeGridOption mOption = new PeGridOption();

        public PeGridOption Option
        {
            get { return mOption; }
        }
    }

    public class PeGridOption
    {
        public AxisNumericFormat AxisNumericFormatX { get; set; }
        public AxisNumericFormat AxisNumericFormatY { get; set; }
    }

    /// <summary>One data subset: the first Count points of X/Y, drawn as a line.</summary>
    public class PeSubset
    {
        public PeSubset(int capacity)
        {
            X = new float[capacity];
            Y = new float[capacity];
        }

        public float[] X { get; }
        public float[] Y { get; }
        public int Count { get; set; }
        public Color Color { get; set; } = Color.Black;
        public float Width { get; set; } = 1f;
        public DashStyle DashStyle { get; set; } = DashStyle.Solid;
    }

    /// <summary>A graph annotation whose points are in data coordinates.</summary>
    public class PeGraphAnnotation
    {
        public PeGraphAnnotation(GraphAnnotationShape shape, double[] x, double[] y, Color color)
        {
            Shape = shape;
            X = x;
            Y = y;
            Color = color;
        }

        public GraphAnnotationShape Shape { get; }
        public double[] X { get; }
        public double[] Y { get; }
        public Color Color { get; }
        public float Width { get; set; } = 1f;
        public string Text { get; set; } = "";
    }
}
