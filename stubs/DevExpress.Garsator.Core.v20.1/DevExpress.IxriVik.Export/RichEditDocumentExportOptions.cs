// Stand-in for the rich-text engine's RichEditDocumentExportOptions (absent framework).
using DevExpress.Utils.Controls;
namespace DevExpress.IxriVik.Export {
    public class RichEditDocumentExportOptions : BaseOptions {
        public DevExpress.IxriVik.Export.DocDocumentExporterOptions Doc { get; set; }
        public DevExpress.IxriVik.Export.HtmlDocumentExporterOptions Html { get; set; }
        public DevExpress.IxriVik.Export.MhtDocumentExporterOptions Mht { get; set; }
        public DevExpress.IxriVik.Export.OpenDocumentExporterOptions OpenDocument { get; set; }
        public DevExpress.IxriVik.Export.OpenXmlDocumentExporterOptions OpenXml { get; set; }
        public DevExpress.IxriVik.Export.PlainTextDocumentExporterOptions PlainText { get; set; }
        public DevExpress.IxriVik.Export.RtfDocumentExporterOptions Rtf { get; set; }
        public DevExpress.IxriVik.Export.WordMLDocumentExporterOptions WordML { get; set; }
    }
}
