// Stand-in for the control suite's workbook print options (absent framework).
namespace DevExpress.XtraSpreadsheet {
    public class WorkbookPrintOptions : SpreadsheetPrintOptions {
        public bool PrintPlaceholders { get; set; }
    }
}
