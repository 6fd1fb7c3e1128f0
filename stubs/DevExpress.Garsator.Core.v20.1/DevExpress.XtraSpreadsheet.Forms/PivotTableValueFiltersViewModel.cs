// Stand-in for the control suite's pivot table value filters dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class PivotTableValueFiltersViewModel {
        public System.Collections.IEnumerable FilterTypesDataSource { get; set; }
        public System.Collections.IEnumerable DataFieldNames { get; set; }
    }
}
