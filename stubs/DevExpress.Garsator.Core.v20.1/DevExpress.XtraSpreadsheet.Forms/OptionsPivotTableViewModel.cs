// Stand-in for the control suite's options pivot table dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class OptionsPivotTableViewModel {
        public System.Collections.IEnumerable FieldsReportFilterList { get; set; }
        public System.Collections.IEnumerable MissingItemsLimitList { get; set; }
        public bool RowTextVisible { get; set; }
    }
}
