// Stand-in for the control suite's pivot table calculated item solve order dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class PivotTableCalculatedItemSolveOrderViewModel {
    }
}
