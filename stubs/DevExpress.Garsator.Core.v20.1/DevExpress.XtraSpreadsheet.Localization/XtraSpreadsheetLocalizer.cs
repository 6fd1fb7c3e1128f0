// Stand-in for the control suite's spreadsheet engine localizer (absent framework).
namespace DevExpress.XtraSpreadsheet.Localization {
    public class XtraSpreadsheetLocalizer {
        public static string GetString(XtraSpreadsheetStringId id) { return default; }
    }
}
