// Stand-in for the rich-text engine's changed lines markup position (absent framework).
namespace DevExpress.IxriVik {
    public enum ChangedLinesMarkupPosition {
        Outside
    }
}
