// Stand-in for the control suite's spreadsheet control localizer (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Localization {
    public class GarsatorSpreadsheetLocalizer {
        public static string GetString(SpreadsheetControlStringId id) { return default; }
    }
}
