/*
 * Chooses between the accordion layout and the navigation pane layout.
 */
namespace DevExpress.Garsator.Accordion {
    public enum AccordionViewMode {
        Accordion, NavigationPane
    }
}
