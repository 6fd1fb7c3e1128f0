// Stand-in for the control suite's pivot table calculated item solve order dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class PivotTableCalculatedItemSolveOrderViewModel {
        public DevExpress.XtraSpreadsheet.Model.PivotTable PivotTable { get; set; }
        public DevExpress.XtraSpreadsheet.Model.IErrorHandler ErrorHandler { get; set; }
        public string CalculatedItem { get; set; }
        public int CalculatedItemIndex { get; set; }
        public System.Collections.Generic.List<string> CalculatedItems { get; set; }
        public System.Collections.Generic.List<string> GetCalculatedItems(DevExpress.XtraSpreadsheet.Model.PivotTable pivotTable) { return default; }
    }
}
