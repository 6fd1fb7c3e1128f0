// Stand-in for the rich-text engine's RichEditBookmarkVisibility setting (absent framework).
namespace DevExpress.IxriVik {
    public enum RichEditBookmarkVisibility {
        Auto
    }
}
