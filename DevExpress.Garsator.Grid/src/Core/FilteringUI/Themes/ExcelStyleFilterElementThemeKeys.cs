/*
 * Resource keys for the Excel-style filter element's templates, header styling, colors and
 * margins.
 */
namespace DevExpress.Garsator.Core.FilteringUI.Themes {
	public enum ExcelStyleFilterElementThemeKeys {
		Template,
		FilterRulesTemplate,
		FilterValuesTemplate,
		HeaderStyle,
		HeaderTemplate,
		HeaderSeparatorTemplate,
		HeaderBackgroundTemplate,
		HeaderPadding,
		FocusedHeaderBackgroundTemplate,
		BorderBrush,
		Background,
		HeaderPanelSeparatorColor,
		HeaderPanelSelectionMarkerBackground,
		HeaderPanelBottomBorderColor,
		FilterValueContainerTopAreaMargin,
		/// <summary>
		/// This key is separate from the non-touch margin above, so the two values can differ.
		/// </summary>
		FilterValueContainerTopAreaMarginTouch,
		FilterValueContainerTopAreaBackground,
		FilterValueContainerTopAreaBorderColor,
		PopupBottomAreaTemplate,
		HeaderPanelBackground
	}
}
