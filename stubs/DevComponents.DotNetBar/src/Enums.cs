// Stand-in for the third-party control library DevComponents.DotNetBar: only the enum values
// that the callers use.
using System;

namespace DevComponents.DotNetBar
{
    [Flags]
    public enum eBorderSide
    {
        Left = 1,
        Right = 2,
        Top = 4,
        Bottom = 8
    }

    public enum eBorderType
    {
        SingleLine,
        Etched,
        SingleLineRaised
    }

    public enum eButtonColor
    {
        OrangeWithBackground,
        BlueWithBackground
    }

    public enum eButtonTextAlignment
    {
        Left
    }

    public enum eDotNetBarStyle
    {
        Office2003,
        Office2007
    }

    public enum eImagePosition
    {
        Top
    }

    public enum eMenuVisibility
    {
        VisibleAlways
    }

    /// <summary>
    /// Only used members exist; DotNetBar defines many more shortcuts.
    /// </summary>
    public enum eShortcut
    {
        F1
    }

    public enum eTabLayoutType
    {
        FixedWithNavigationBox
    }

    public enum eTabStripAlignment
    {
        Left
    }

    public enum eTabStripStyle
    {
        Office2007,
        OneNote
    }
}
