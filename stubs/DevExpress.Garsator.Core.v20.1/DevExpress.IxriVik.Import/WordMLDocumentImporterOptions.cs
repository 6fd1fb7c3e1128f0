// Stand-in for the rich-text engine's WordMLDocumentImporterOptions (absent framework).
namespace DevExpress.IxriVik.Import {
    public class WordMLDocumentImporterOptions : XmlBasedDocumentImporterOptions {
    }
}
