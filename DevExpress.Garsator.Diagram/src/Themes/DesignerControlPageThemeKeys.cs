/*
 * Names six page-style theme keys in alphabetical order, from 0 for ContainerToolsPageStyle to 5
 * for ViewPageStyle.
 */
using System.Resources;
namespace DevExpress.Garsator.Diagram.Themes {
    public enum DesignerControlPageThemeKeys {
        ContainerToolsPageStyle,
        DesignPageStyle,
        HomePageStyle,
        ImageToolsPageStyle,
        InsertPageStyle,
        ViewPageStyle
    }
}
