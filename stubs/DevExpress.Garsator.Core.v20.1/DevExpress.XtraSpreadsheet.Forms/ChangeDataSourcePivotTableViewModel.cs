// Stand-in for the control suite's change data source pivot table dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class ChangeDataSourcePivotTableViewModel : IReferenceEditViewModel {
        public DevExpress.XtraSpreadsheet.ISpreadsheetControl Control { get; set; }
    }
}
