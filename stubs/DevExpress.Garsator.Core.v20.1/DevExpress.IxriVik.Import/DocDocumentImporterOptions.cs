// Stand-in for the rich-text engine's DocDocumentImporterOptions (absent framework).
namespace DevExpress.IxriVik.Import {
    public class DocDocumentImporterOptions : DocumentImporterOptions {
        public bool IgnoreDeletedText { get; set; }
        public bool KeepBookmarksForRemovedRanges { get; set; }
        public bool KeepCommentsForRemovedRanges { get; set; }
        public bool KeepPermissionsForRemovedRanges { get; set; }
    }
}
