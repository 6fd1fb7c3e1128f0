// Stand-in for the rich-text engine's PlainTextDocumentExporterOptions (absent framework).
namespace DevExpress.IxriVik.Export {
    public class PlainTextDocumentExporterOptions : DocumentExporterOptions {
        public System.Text.Encoding Encoding { get; set; }
        public string EndNoteNumberStringFormat { get; set; }
        public string EndNoteSeparator { get; set; }
        public bool ExportBulletsAndNumbering { get; set; }
        public ExportFinalParagraphMark ExportFinalParagraphMark { get; set; }
        public bool ExportHiddenText { get; set; }
        public bool ExportListLevelSeparator { get; set; }
        public string FieldCodeEndMarker { get; set; }
        public string FieldCodeStartMarker { get; set; }
        public string FieldResultEndMarker { get; set; }
        public string FootNoteNumberStringFormat { get; set; }
        public string FootNoteSeparator { get; set; }
    }
}
