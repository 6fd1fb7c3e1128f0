// Stand-in for the rich-text engine's WordMLDocumentExporterOptions (absent framework).
namespace DevExpress.IxriVik.Export {
    public class WordMLDocumentExporterOptions : DocumentExporterOptions {
    }
}
