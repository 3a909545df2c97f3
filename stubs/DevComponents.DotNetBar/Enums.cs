// Stand-in for the DotNetBar library (DevComponents), written for this project:
// the enums that ElneVel's forms set. Values are kept by the controls and not otherwise used.
using System;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Only Office2007 is defined here, while DotNetBar's own enum also has other styles such as
    /// Office2003.
    /// </summary>
    public enum eDotNetBarStyle { Office2007 }
    public enum eColorSchemePart { PanelBackground, PanelBackground2, PanelBorder, PanelText }
    public enum eStyleBorderType { Solid }
    public enum eCornerType { Rounded }
    public enum eStyleTextAlignment { Near, Center }
    public enum eButtonColor { OrangeWithBackground, BlueWithBackground }
    public enum eTabLayoutType { FixedWithNavigationBox }
    public enum eTabItemColor { WinRarLike }
    public enum eBorderType { SingleLine }
    [Flags] public enum eBorderSide { None = 0, Left = 1, Right = 2, Bottom = 8 }
}
