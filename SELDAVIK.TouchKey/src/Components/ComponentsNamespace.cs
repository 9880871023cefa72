namespace SELDAVIK.TouchKey.Components
{
    /// <summary>
    /// Keeps the namespace SELDAVIK.TouchKey.Components present: the plug-in names it in a
    /// using directive and takes nothing from it.
    /// </summary>
    internal static class ComponentsNamespace
    {
    }
}
