/*
 * Declares a public enumeration of named keys for item parts: expander buttons, header content,
 * heights, offsets, state foregrounds, font sizes and weights, background template, expand button
 * sizes, opacity, margins and a rotate angle.
 */
using System.Windows.Controls.Primitives;
namespace DevExpress.Garsator.Accordion.Themes {
	public enum AccordionItemThemeKeys {
		/// <summary>
		/// No member sets a value, so each takes its position from zero: ExpanderButtonTemplate is
		/// 0 and ItemRotateAngle is 35, and inserting or reordering members shifts every later
		/// value.
		/// </summary>
		ExpanderButtonTemplate,
		ExpanderButtonStyle,
		HeaderContentStyle,
		RootItemHeaderHeight,
		ItemHeaderHeight,
		ItemOffset,
		TextForeground,
		/// <summary>
		/// These seven item header foregrounds use the same state order as the seven root item
		/// members starting at RootItemHeaderDefaultForeground.
		/// </summary>
		ItemHeaderDefaultForeground,
		ItemHeaderHoverForeground,
		ItemHeaderPressedForeground,
		ItemHeaderDisabledForeground,
		ItemHeaderFocusedForeground,
		ItemHeaderSelectedForeground,
		ItemHeaderSelectedInactiveForeground,
		RootItemHeaderDefaultForeground,
		RootItemHeaderHoverForeground,
		RootItemHeaderPressedForeground,
		RootItemHeaderDisabledForeground,
		RootItemHeaderFocusedForeground,
		RootItemHeaderSelectedForeground,
		RootItemHeaderSelectedInactiveForeground,
		RootItemHeaderFontSize,
		ItemHeaderFontSize,
		RootItemHeaderFontWeight,
		ItemHeaderFontWeight,
		ItemBackgroundTemplate,
		RootItemExpandButtonSize,
		ItemExpandButtonSize,
		ExpandButtonContainerMinWidth,
		DisabledItemOpacity,
		HeaderElementsMargin,
		RootItemContainerMargin,
		RootItemHeaderMargin,
		ItemHeaderMargin,
		ItemHeaderContainerMargin,
		ItemRotateAngle
	}
}
