// Stand-in for the control suite's spreadsheet control options (absent framework).
namespace DevExpress.XtraSpreadsheet {
    public class SpreadsheetControlOptions {
        public System.Globalization.CultureInfo Culture { get; set; }
    }
}
