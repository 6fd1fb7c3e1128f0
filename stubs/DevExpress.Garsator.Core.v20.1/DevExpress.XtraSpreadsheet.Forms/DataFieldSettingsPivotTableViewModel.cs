// Stand-in for the control suite's data field settings pivot table dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class DataFieldSettingsPivotTableViewModel {
    }
}
