// Stand-in for the control suite's spreadsheet engine options (absent framework).
namespace DevExpress.XtraSpreadsheet {
    public class SpreadsheetClipboardOptions : SpreadsheetNotificationOptions {
        public bool DisallowDelimiterWithinFields { get; set; }
        public bool KeepThemeColors { get; set; }
        public bool KeepThemeFonts { get; set; }
        public bool PasteChartAsPicture { get; set; }
        public ClipboardPasteFormat PasteFormat { get; set; }
        public bool PasteImageAsMetafile { get; set; }
    }
}
