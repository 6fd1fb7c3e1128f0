// Stand-in for the rich-text engine's MhtDocumentExporterOptions (absent framework).
namespace DevExpress.IxriVik.Export {
    public class MhtDocumentExporterOptions : HtmlDocumentExporterOptions {
    }
}
