// Stand-in for the control suite's pivot table group field dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class PivotTableGroupFieldViewModel {
    }
}
