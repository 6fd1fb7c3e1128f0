// Stand-in for the control suite's options pivot table dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class OptionsPivotTableViewModel {
    }
}
