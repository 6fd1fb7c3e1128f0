// Stand-in for the rich-text engine's PDF bookmark display mode (absent framework).
namespace DevExpress.IxriVik {
    public enum PdfBookmarkDisplayMode {
        None
    }
}
