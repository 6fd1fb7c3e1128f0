/*
 * Names nine toolbox theme keys, values 0 to 8. The comma after the last member is legal C# and
 * adds no member.
 */
using System.Resources;
namespace DevExpress.Garsator.Diagram.Themes {
    public enum DiagramToolboxControlThemeKeys {
        Background,
        StencilGroupMargin,
        ShapePresenterSize,
        ShapeDescriptionWidth,
        ToolsAreaBackground,
        StencilsSelectorForeground,
        StencilsSelectorItemTemplate,
        StencilsSelectorItemStyle,
        ShapesSelectorItemStyle,
    }
}
