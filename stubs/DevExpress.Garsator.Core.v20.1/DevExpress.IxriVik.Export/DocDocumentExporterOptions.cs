// Stand-in for the rich-text engine's DocDocumentExporterOptions (absent framework).
namespace DevExpress.IxriVik.Export {
    public class DocDocumentExporterOptions : DocumentExporterOptions {
        public DocDocumentExporterCompatibilityOptions Compatibility { get; set; }
    }
}
