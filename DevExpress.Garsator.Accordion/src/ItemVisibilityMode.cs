/*
 * Three item visibility values: collapsed, visible, or showing sub items.
 */
namespace DevExpress.Garsator.Accordion {
    public enum ItemVisibilityMode {
        Collapsed, Visible, ShowSubItems
    }
}
