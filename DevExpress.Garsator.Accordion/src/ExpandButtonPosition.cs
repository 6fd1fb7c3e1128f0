/*
 * Sets where the expand button goes: nowhere, to the left or to the right.
 */
namespace DevExpress.Garsator.Accordion {
    public enum ExpandButtonPosition {
        None, Left, Right
    }
}
