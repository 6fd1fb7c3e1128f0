// Stand-in for the rich-text engine's RtfDocumentExporterOptions (absent framework).
using DevExpress.Utils.Controls;
using DevExpress.IxriVik;
using DevExpress.IxriVik.Export.Html;
using DevExpress.IxriVik.Export.Rtf;
namespace DevExpress.IxriVik.Export {
    public class RtfDocumentExporterOptions : BaseOptions {
        public RtfDocumentExporterCompatibilityOptions Compatibility { get; set; }
        public ExportFinalParagraphMark ExportFinalParagraphMark { get; set; }
        public bool ExportTheme { get; set; }
        public DocumentPropertyNames ExportedDocumentProperties { get; set; }
        public RtfNumberingListExportFormat ListExportFormat { get; set; }
        public string TargetUri { get; set; }
        public bool WrapContentInGroup { get; set; }
    }
}
