using System;

namespace SELDAVIK.Common.Types
{
    /// <summary>A point of a curve or of a window corner (a reference type: corners are changed in place).</summary>
    public class Point : ICloneable
    {
        public double X;
        public double Y;

        public Point() { }
        public Point(double x, double y) { X = x; Y = y; }

        public virtual object Clone() { return MemberwiseClone(); }
        public override string ToString() { return "(" + X + "; " + Y + ")"; }
    }

    /// <summary>A measured point with a third component.</summary>
    public class Triple
    {
        public double X;
        public double Y;
        public double Z;

        public Triple() { }
        public Triple(double x, double y, double z) { X = x; Y = y; Z = z; }
    }

    /// <summary>Sides of a window through which a curve enters or leaves it.</summary>
    [Flags]
    public enum enSides
    {
        NONE = 0,
        LEFT = 1,
        RIGHT = 2,
        TOP = 4,
        BOTTOM = 8,
        None = NONE,
        Left = LEFT,
        Right = RIGHT,
        Top = TOP,
        Bottom = BOTTOM,
        Both = LEFT | RIGHT
    }

    /// <summary>An axis-parallel window given by its top left and bottom right corners.</summary>
    public class Rectangle
    {
        public Point TopLeft = new Point();
        public Point BottomRight = new Point();
        public string Name = "";
    }

    /// <summary>A free window of four corners, with the sides a curve may enter and leave through.</summary>
    public class Quadrangle : ICloneable
    {
        public Point TopLeft = new Point();
        public Point TopRight = new Point();
        public Point BottomLeft = new Point();
        public Point BottomRight = new Point();
        public string Name = "";
        public enSides Entry = enSides.NONE;
        public enSides Exit = enSides.NONE;

        /// <summary>A deep copy: the corners of the copy can be moved without touching the original.</summary>
        public object Clone()
        {
            Quadrangle q = (Quadrangle)MemberwiseClone();
            q.TopLeft = (Point)TopLeft.Clone();
            q.TopRight = (Point)TopRight.Clone();
            q.BottomLeft = (Point)BottomLeft.Clone();
            q.BottomRight = (Point)BottomRight.Clone();
            return q;
        }
    }

    /// <summary>Reports the progress of a long operation (e.g. a network scan) as text.</summary>
    public delegate void ProgressMessageCallback(string message);
}
