/*
 * Resource keys for the filter editor's control, row, node and button templates, its template
 * selectors, sizes and corner radii, and its per-part brushes.
 */
namespace DevExpress.Garsator.Core.FilteringUI.Themes {
	public enum FilterEditorThemeKeys {
		ControlTemplate,
		LeafTemplate,
		GroupTemplate,
		CustomExpressionTemplate,
		CustomExpressionNodeBehaviorsTemplate,
		OperatorTemplateSelector,
		OperandEditorTemplateSelector,
		RowControlTemplate,
		AddButtonControlTemplate,
		NewOperandButtonControlTemplate,
		RemoveButtonControlTemplate,
		EditButtonControlTemplate,
		IconButtonWidth,
		PropertySelectorStyle,
		InplaceEditorTemplate,
		InplaceEditorCellMinWidth,
		/// <summary>
		/// The property, operator and group-operator selectors each have a foreground key here and
		/// a matching background key below.
		/// </summary>
		PropertySelectorForeground,
		OperatorSelectorForeground,
		GroupOperatorSelectorForeground,
		/// <summary>
		/// The active and inactive in-place editor keys come in pairs for foreground, background
		/// and border brush.
		/// </summary>
		InplaceEditorActiveForeground,
		InplaceEditorInactiveForeground,
		OperandEditorParameterStyle,
		PropertySelectorBackground,
		OperatorSelectorBackground,
		GroupOperatorSelectorBackground,
		InplaceEditorActiveBackground,
		InplaceEditorInactiveBackground,
		InplaceEditorActiveBorderBrush,
		InplaceEditorInactiveBorderBrush,
		RowMinHeight,
		ItemCornerRadius,
		FormatConditionCornerRadius,
		FilterEditorItemStyle,
		Background,
		BorderBrush,
		Foreground,
		PropertySelectorContentMargin,
		AddChildSplitButtonMouseOverFill,
		FilterEditorTemplate,
		FilterEditorDialogServiceViewTemplate,
		FilterEditorDialogServiceTemplate
	}
}
