// Stand-in for the rich-text engine's RtfDocumentImporterOptions (absent framework).
namespace DevExpress.IxriVik.Import {
    public class RtfDocumentImporterOptions : DocumentImporterOptions {
        public bool IgnoreDeletedText { get; set; }
    }
}
