// Stand-in for the control suite's spreadsheet engine options (absent framework).
namespace DevExpress.XtraSpreadsheet {
    public class SpreadsheetCopyOptions : SpreadsheetNotificationOptions {
        public bool KeepSourceThemeColors { get; set; }
        public bool KeepSourceThemeFonts { get; set; }
    }
}
