// Stand-in for the control suite's worksheet model (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class Worksheet {
        public WorksheetProperties Properties { get; set; }
        public SheetViewSelection Selection { get; set; }
        public ITableBase TryGetActiveTableBase() { return default; }
        public string Name { get; set; }
    }
}
