// Stand-in for the rich-text engine's review display mode (absent framework).
namespace DevExpress.IxriVik {
    public enum DisplayForReviewMode {
        AllMarkup
    }
}
