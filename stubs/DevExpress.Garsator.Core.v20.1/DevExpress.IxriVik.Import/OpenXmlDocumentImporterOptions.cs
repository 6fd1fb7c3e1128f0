// Stand-in for the rich-text engine's OpenXmlDocumentImporterOptions (absent framework).
namespace DevExpress.IxriVik.Import {
    public class OpenXmlDocumentImporterOptions : XmlBasedDocumentImporterOptions {
        public bool IgnoreDeletedText { get; set; }
        public bool IgnoreInsertedText { get; set; }
    }
}
