// Stand-in for the rich-text engine's MhtDocumentImporterOptions (absent framework).
namespace DevExpress.IxriVik.Import {
    public class MhtDocumentImporterOptions : HtmlDocumentImporterOptions {
    }
}
