/*
 * Places the summary item at the bottom or the top, or does not show it.
 */
namespace DevExpress.Garsator.Accordion {
    public enum SummaryItemPosition {
        Bottom, Top, None
    }
}
