// Stand-in for the control suite's pivot table value filters dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class PivotTableValueFiltersViewModel {
    }
}
