/*
 * Selection modes, none or single, and which item levels selection may apply to.
 */
namespace DevExpress.Garsator.Accordion {
    public enum SelectionMode {
        None, Single
    }
    public enum SelectionUnit {
        SubItemOrRootItem, SubItem
    }
}
