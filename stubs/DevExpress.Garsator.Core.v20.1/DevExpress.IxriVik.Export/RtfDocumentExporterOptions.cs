// Stand-in for the rich-text engine's RtfDocumentExporterOptions (absent framework).
using DevExpress.IxriVik.Export.Rtf;
namespace DevExpress.IxriVik.Export {
    public class RtfDocumentExporterOptions : DocumentExporterOptions {
        public RtfDocumentExporterCompatibilityOptions Compatibility { get; set; }
        public ExportFinalParagraphMark ExportFinalParagraphMark { get; set; }
        public bool ExportTheme { get; set; }
        public RtfNumberingListExportFormat ListExportFormat { get; set; }
        public bool WrapContentInGroup { get; set; }
    }
}
