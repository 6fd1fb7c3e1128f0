// Stand-in for the control suite's cell range base of the spreadsheet model (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class CellRangeBase {
        public static CellRangeBase TryParse(string reference, WorkbookDataContext context) { return default; }
        public CellRange GetAreaByIndex(int index) { return default; }
    }
}
