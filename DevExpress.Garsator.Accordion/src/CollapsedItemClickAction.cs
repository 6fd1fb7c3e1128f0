/*
 * Two choices for clicking a collapsed item: show its items or select it.
 */
namespace DevExpress.Garsator.Accordion {
    public enum CollapsedItemClickAction {
        ShowItems, Select
    }
}
