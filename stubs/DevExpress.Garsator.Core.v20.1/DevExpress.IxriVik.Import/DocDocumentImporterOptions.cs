// Stand-in for the rich-text engine's DocDocumentImporterOptions (absent framework).
using DevExpress.Utils.Controls;
using DevExpress.IxriVik;
namespace DevExpress.IxriVik.Import {
    public class DocDocumentImporterOptions : BaseOptions {
        public bool IgnoreDeletedText { get; set; }
        public bool KeepBookmarksForRemovedRanges { get; set; }
        public bool KeepCommentsForRemovedRanges { get; set; }
        public bool KeepPermissionsForRemovedRanges { get; set; }
        public string SourceUri { get; set; }
        public UpdateFieldOptions UpdateField { get; set; }
    }
}
