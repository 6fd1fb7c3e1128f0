/*
 * Lists twenty StyleBase theme keys with values 0 to 19. Fourteen have a Style key of the same
 * stem in DiagramDesignerControlThemeKeys, such as ReLayoutStyleBase and ReLayoutStyle. The other
 * six share stems with the item groups of DesignerControlSourceItemsThemeKeys.
 */
using System.Resources;
namespace DevExpress.Garsator.Diagram.Themes {
    public enum DiagramDesignerControlBaseThemeKeys {
        AutoSizeStyleBase,
        ChangeConnectorTypeStyleBase,
        ContainerHeaderPaddingStyleBase,
        ContainerPaddingStyleBase,
        ImageToolsRotateStyleBase,
        ImageToolsSetImageScaleStyleBase,
        ImageToolsStretchModeStyleBase,
        PageOrientationStyleBase,
        PageSizeStyleBase,
        PanesStyleBase,
        ReLayoutPartsStyleBase,
        ReLayoutStyleBase,
        ReLayoutCircularHeaderStyleBase,
        ReLayoutMindMapTreeHeaderStyleBase,
        ReLayoutPartsMindMapTreeHeaderStyleBase,
        ReLayoutPartsTipOverTreeHeaderStyleBase,
        ReLayoutPartsTreeHeaderStyleBase,
        ReLayoutSugiyamaStyleBase,
        ReLayoutTipOverTreeHeaderStyleBase,
        ReLayoutTreeStyleBase
    }
}
