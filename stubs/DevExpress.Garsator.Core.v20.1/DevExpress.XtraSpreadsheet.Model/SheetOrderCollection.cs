// Stand-in for the control suite's visible sheet order of the spreadsheet model (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class SheetOrderCollection {
        public int GetSheetIndexByName(string name) { return default; }
    }
}
