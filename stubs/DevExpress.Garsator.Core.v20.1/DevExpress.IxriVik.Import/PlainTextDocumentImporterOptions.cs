// Stand-in for the rich-text engine's PlainTextDocumentImporterOptions (absent framework).
namespace DevExpress.IxriVik.Import {
    public class PlainTextDocumentImporterOptions : DocumentImporterOptions {
        public bool AutoDetectEncoding { get; set; }
        public System.Text.Encoding Encoding { get; set; }
    }
}
