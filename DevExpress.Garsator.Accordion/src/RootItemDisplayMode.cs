/*
 * Sets whether a root item is shown as a group or as an item.
 */
namespace DevExpress.Garsator.Accordion {
    public enum RootItemDisplayMode {
        Group, Item
    }
}
