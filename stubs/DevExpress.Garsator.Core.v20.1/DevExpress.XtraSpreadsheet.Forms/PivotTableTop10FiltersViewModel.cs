// Stand-in for the control suite's pivot table top10 filters dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class PivotTableTop10FiltersViewModel {
    }
}
