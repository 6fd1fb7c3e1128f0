// Stand-in for the rich-text engine's OpenDocumentExporterOptions (absent framework).
namespace DevExpress.IxriVik.Export {
    public class OpenDocumentExporterOptions : DocumentExporterOptions {
    }
}
