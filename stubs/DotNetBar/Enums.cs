// Stand-in for DevComponents DotNetBar: the enums MainForm and its designer use, with the values they set.

namespace DevComponents.DotNetBar
{
    public enum eDotNetBarStyle
    {
        Office2000,
        StyleManagerControlled
    }

    public enum eButtonColor
    {
        OrangeWithBackground
    }

    public enum eColorSchemePart
    {
        PanelBackground,
        PanelBorder,
        PanelText
    }

    public enum eBorderType
    {
        SingleLine
    }

    public enum eMenuDropShadow
    {
        SystemDefault
    }

    public enum eShortcut
    {
        F1,
        CtrlC,
        CtrlA,
        CtrlV,
        CtrlX,
        CtrlZ,
        Del,
        Ins
    }

    public enum eDockSide
    {
        None,
        Bottom
    }

    public enum eBackgroundImagePosition
    {
        Tile
    }
}
