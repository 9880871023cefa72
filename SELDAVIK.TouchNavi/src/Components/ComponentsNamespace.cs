namespace SELDAVIK.TouchNavi.Components
{
    /// <summary>
    /// Keeps the namespace SELDAVIK.TouchNavi.Components present: the plug-in names it in a
    /// using directive and takes nothing from it.
    /// </summary>
    internal static class ComponentsNamespace
    {
    }
}
