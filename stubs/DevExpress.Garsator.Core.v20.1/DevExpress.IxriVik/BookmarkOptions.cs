// Stand-in for the rich-text engine's BookmarkOptions (absent framework).
using DevExpress.Utils.Controls;
namespace DevExpress.IxriVik {
    /// <summary>
    /// Setters here skip the library's change notification.
    /// </summary>
    public class BookmarkOptions : BaseOptions {
        public bool CaseSensitiveNames { get; set; }
        public System.Drawing.Color Color { get; set; }
        public ConflictNameAction ConflictNameResolution { get; set; }
        public PdfBookmarkDisplayMode DisplayBookmarksInPdfNavigationPane { get; set; }
        public bool DisplayUnreferencedPdfBookmarks { get; set; }
        public RichEditBookmarkVisibility Visibility { get; set; }
    }
}
