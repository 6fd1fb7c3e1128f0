/*
 * Four expand modes that differ in whether several items and whether no items may be expanded.
 */
namespace DevExpress.Garsator.Accordion {
    public enum ExpandMode {
        MultipleOrNone, Multiple, SingleOrNone, Single
    }
}
