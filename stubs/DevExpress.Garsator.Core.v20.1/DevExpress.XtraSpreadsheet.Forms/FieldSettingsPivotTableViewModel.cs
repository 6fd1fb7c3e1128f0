// Stand-in for the control suite's field settings pivot table dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class FieldSettingsPivotTableViewModel {
        public DevExpress.XtraSpreadsheet.Model.PivotTable PivotTable { get; set; }
        public int FieldIndex { get; set; }
        public int NumberFormatIndex { get; set; }
    }
}
