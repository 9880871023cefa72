namespace Industriemonitor
{
    /// <summary>
    /// Helpers for the desktop around the monitor window.
    /// </summary>
    public static class WindowTool
    {
        /// <summary>
        /// Shows the shell taskbar again when the program ends. The Windows shell taskbar does not
        /// exist under Mono/X11, so there is nothing to restore and this returns quietly.
        /// </summary>
        public static void ShowTaskbar()
        {
        }
    }
}
