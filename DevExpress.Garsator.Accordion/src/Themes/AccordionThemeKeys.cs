/*
 * Defines a public enumeration naming accordion appearance elements: background and border, expand
 * and collapse storyboards, the search control and its buttons, collapse button, popup, collapsed
 * and overflow items and containers, header and item presenters, splitter, drop-down menu button,
 * collapsed panel, overflow control and view expander.
 */
namespace DevExpress.Garsator.Accordion.Themes {
	public enum AccordionThemeKeys {
		/// <summary>
		/// Members carry implicit values from their position, from 0 for Background to 61 for
		/// AccordionViewExpanderStyle, so inserting or reordering any member changes the number of
		/// every member after it.
		/// </summary>
		Background,
		BorderBrush,
		BorderThickness,
		ExpandStoryboard,
		CollapseStoryboard,
		ExpandAccordionStoryboard,
		CollapseAccordionStoryboard,
		SearchControlStyle,
		SearchControlClearButtonTemplate,
		SearchControlSearchButtonTemplate,
		SearchControlNullTextForeground,
		SearchControlClearButtonFill,
		SearchControlSearchButtonFill,
		SearchControlMargin,
		SearchControlMinHeight,
		CollapseButtonTemplate,
		CollapseButtonStyle,
		/// <summary>
		/// Names ending in Base are separate members with their own values, and nothing in the
		/// enumeration links one to its partner without the suffix.
		/// </summary>
		CollapseButtonStyleBase,
		CollapseButtonMargin,
		PopupWindowFrameTemplate,
		PopupStyleBase,
		PopupStyle,
		PopupDefaultWidth,
		CollapsedContainerStyleBase,
		CollapsedItemStyleBase,
		CollapsedItemStyle,
		CollapsedItemTemplate,
		ItemDecoratorStyleBase,
		CollapsedItemDecoratorStyleBase,
		CollapsedItemDecoratorStyle,
		ItemPresenterTemplate,
		CollapsedItemFontSize,
		CollapsedItemFontWeight,
		OverflowItemStyleBase,
		OverflowItemStyle,
		OverflowDecoratorStyleBase,
		OverflowDecoratorStyle,
		OverflowContainerStyleBase,
		OverflowContainerStyle,
		OverflowBackgroundTemplate,
		OverflowItemMargin,
		OverflowBackgroundPadding,
		ItemPresenterStyleBase,
		HeaderPresenterStyleBase,
		HeaderPresenterStyle,
		HeaderBackgroundTemplate,
		HeaderForeground,
		HeaderFontSize,
		HeaderFontWeight,
		SplitterTemplate,
		SplitterStyleBase,
		SplitterStyle,
		DropDownMenuButtonStyle,
		DropDownMenuButtonStyleBase,
		DropDownMenuButtonTemplate,
		CollapsedAccordionPanelStyleBase,
		CollapsedAccordionPanelStyle,
		AccordionOverflowControlStyleBase,
		AccordionOverflowControlStyle,
		AccordionOverflowControlTemplate,
		AccordionViewExpanderStyleBase,
		AccordionViewExpanderStyle
	}
}
