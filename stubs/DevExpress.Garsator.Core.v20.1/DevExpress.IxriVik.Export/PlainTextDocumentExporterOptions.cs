// Stand-in for the rich-text engine's PlainTextDocumentExporterOptions (absent framework).
using DevExpress.Utils.Controls;
using DevExpress.IxriVik;
using DevExpress.IxriVik.Export.Html;
using DevExpress.IxriVik.Export.Rtf;
namespace DevExpress.IxriVik.Export {
    public class PlainTextDocumentExporterOptions : BaseOptions {
        public System.Text.Encoding Encoding { get; set; }
        public string EndNoteNumberStringFormat { get; set; }
        public string EndNoteSeparator { get; set; }
        public bool ExportBulletsAndNumbering { get; set; }
        public ExportFinalParagraphMark ExportFinalParagraphMark { get; set; }
        public bool ExportHiddenText { get; set; }
        public bool ExportListLevelSeparator { get; set; }
        public DocumentPropertyNames ExportedDocumentProperties { get; set; }
        public string FieldCodeEndMarker { get; set; }
        public string FieldCodeStartMarker { get; set; }
        public string FieldResultEndMarker { get; set; }
        public string FootNoteNumberStringFormat { get; set; }
        public string FootNoteSeparator { get; set; }
        public string TargetUri { get; set; }
    }
}
