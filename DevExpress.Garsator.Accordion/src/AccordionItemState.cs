/*
 * Enumerates the visual states of an accordion item and the three kinds of item.
 */
namespace DevExpress.Garsator.Accordion {
    public enum AccordionItemState {
        Default, Hover, Pressed, Selected, SelectedInactive, Focused, Disabled
    }
    public enum AccordionItemType {
        RootItem, SubItem, Wrapper
    }
}
