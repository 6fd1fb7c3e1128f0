// Stand-in for the control suite's pivot table calculated field item dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class PivotTableCalculatedFieldItemViewModel {
        public DevExpress.XtraSpreadsheet.Model.PivotTable PivotTable { get; set; }
        public DevExpress.XtraSpreadsheet.Model.IErrorHandler ErrorHandler { get; set; }
        public System.Collections.IEnumerable FieldNameValues { get; set; }
        public string FieldName { get; set; }
        public string Formula { get; set; }
    }
}
