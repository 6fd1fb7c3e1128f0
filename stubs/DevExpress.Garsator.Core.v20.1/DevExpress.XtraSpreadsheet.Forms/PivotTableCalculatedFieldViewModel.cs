// Stand-in for the control suite's pivot table calculated field dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class PivotTableCalculatedFieldViewModel {
    }
}
