/*
 * Lists the ways the toolbox menu can show its view, order or stencil choices.
 */
namespace DevExpress.Garsator.Diagram {
	public enum ToolboxMenuViewMode {
		ViewSelector,
		ViewAndOrderSelector,
		StencilsSelector,
		StencilsCompactSelector
	}
}
