/*
 * Resource keys for the filtering panel's toolbar button, control style, normal, hover and pressed
 * brushes, element colors and SVG palettes.
 */
namespace DevExpress.Garsator.Core.FilteringUI.Themes {
	public enum FilteringPanelThemeKeys {
		ToolbarButton,
		ControlStyle,
		ControlBackground,
		ControlButtonsBackgroundPressed,
		ControlButtonsBorderBrushPressed,
		ControlButtonsBackgroundHover,
		ControlButtonsBorderBrushHover,
		ControlBorderBrush,
		PropertyBackground,
		ValueBackground,
		HighlightedBackground,
		Foreground,
		ElementForeground,
		BracketBorderBrush,
		SvgPalette,
		ButtonSvgPalette,
		PopupElementPressedBackground,
		PopupElementHoverBackground
	}
}
