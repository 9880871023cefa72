namespace SELDAVIK.Common.GraphImp.ProEssentials
{
    /// <summary>How a plot's curve is drawn. Normal and Solid are both a thin solid line.</summary>
    public enum enLineTypes
    {
        Normal,
        Solid,
        Dashed,
        Dotted,
        Thick
    }
}
