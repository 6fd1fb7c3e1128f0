/*
 * Lists 17 theme keys for page groups in alphabetical order, so their implicit values run from 0
 * for ArrangeGroupStyle to 16 for ZoomGroupStyle.
 */
using System.Resources;
namespace DevExpress.Garsator.Diagram.Themes {
    public enum DesignerControlPageGroupThemeKeys {
        ArrangeGroupStyle,
        ClipboardRibbonGroupStyle,
        ContainerSizeGroupStyle,
        ContainerStylesGroupStyle,
        DiagramPartsRibbonGroupStyle,
        FontRibbonGroupStyle,
        /// <summary>
        /// Inserting a key anywhere in this list moves the value of every later key up by one.
        /// </summary>
        ImageToolsArrangeGroupStyle,
        ImageToolsImagePictureGroupStyle,
        LayoutGroupStyle,
        OptionsGroupStyle,
        PageSetupGroupStyle,
        ShapeStylesGroupStyle,
        ShowGroupStyle,
        TextToolsGroupStyle,
        ThemesGroupStyle,
        ToolsGroupStyle,
        ZoomGroupStyle
    }
}
