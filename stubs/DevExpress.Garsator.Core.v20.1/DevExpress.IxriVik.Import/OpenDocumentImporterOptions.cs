// Stand-in for the rich-text engine's OpenDocumentImporterOptions (absent framework).
namespace DevExpress.IxriVik.Import {
    public class OpenDocumentImporterOptions : DocumentImporterOptions {
    }
}
