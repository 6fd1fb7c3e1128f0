// Stand-in for the rich-text engine's XML-based document importer options (absent framework).
namespace DevExpress.IxriVik.Import {
    public class XmlBasedDocumentImporterOptions : DocumentImporterOptions {
        public bool IgnoreParseErrors { get; set; }
    }
}
