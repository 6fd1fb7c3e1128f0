// Stand-in for the control suite's worksheet selection (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class SheetViewSelection {
        public CellRange ActiveRange { get; set; }
    }
}
