/*
 * Names the theme keys for two page categories, with three keys each: a Color, a Style and a
 * StyleBase key.
 */
using System.Resources;
namespace DevExpress.Garsator.Diagram.Themes {
    public enum DesignerControlPageCategoriesThemeKeys {
        ContainerToolsPageCategoryColor,
        ContainerToolsPageCategoryStyle,
        ContainerToolsPageCategoryStyleBase,
        ImageToolsPageCategoryColor,
        ImageToolsPageCategoryStyle,
        ImageToolsPageCategoryStyleBase
    }
}
