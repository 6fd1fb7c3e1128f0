/*
 * Names the theme resources for property grid editors of diagram settings such as arrows,
 * connectors, colors and padding.
 */
namespace DevExpress.Garsator.Diagram.Native {
	public enum PropertyGridEditorThemeKeys {
		BeginArrow,
		EndArrow,
		ConnectorType,
		ItemAngle,
		LineJumpPlacement,
		LineJumpStyle,
		CanvasSizeMode,
		ThemeSelector,
		ForegroundColorSelector,
		BackgroundColorSelector,
		StrokeColorSelector,
		SelectedStencils,
		Padding,
		BrushEditor,
		Anchors,
		HeaderPadding,
		DashType
	}
}
