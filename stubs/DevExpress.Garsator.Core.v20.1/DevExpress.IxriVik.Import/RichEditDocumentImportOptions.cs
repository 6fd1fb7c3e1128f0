// Stand-in for the rich-text engine's RichEditDocumentImportOptions (absent framework).
using DevExpress.Utils.Controls;
using DevExpress.IxriVik;
namespace DevExpress.IxriVik.Import {
    public class RichEditDocumentImportOptions : BaseOptions {
        public DevExpress.IxriVik.Import.DocDocumentImporterOptions Doc { get; set; }
        public string EncryptionPassword { get; set; }
        public DocumentFormat FallbackFormat { get; set; }
        public DevExpress.IxriVik.Import.HtmlDocumentImporterOptions Html { get; set; }
        public DevExpress.IxriVik.Import.MhtDocumentImporterOptions Mht { get; set; }
        public DevExpress.IxriVik.Import.OpenDocumentImporterOptions OpenDocument { get; set; }
        public DevExpress.IxriVik.Import.OpenXmlDocumentImporterOptions OpenXml { get; set; }
        public DevExpress.IxriVik.Import.PlainTextDocumentImporterOptions PlainText { get; set; }
        public DevExpress.IxriVik.Import.RtfDocumentImporterOptions Rtf { get; set; }
        public DevExpress.IxriVik.Import.WordMLDocumentImporterOptions WordML { get; set; }
    }
}
