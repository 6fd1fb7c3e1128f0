/*
 * Two item display modes: the default look or a header.
 */
namespace DevExpress.Garsator.Accordion {
    public enum ItemDisplayMode {
        Default, Header
    }
}
