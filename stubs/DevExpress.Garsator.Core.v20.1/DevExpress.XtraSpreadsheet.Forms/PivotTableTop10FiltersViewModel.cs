// Stand-in for the control suite's pivot table top10 filters dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class PivotTableTop10FiltersViewModel {
        public System.Collections.IEnumerable TopBottomList { get; set; }
        public System.Collections.IEnumerable FilterTypesDataSource { get; set; }
        public System.Collections.IEnumerable DataFieldNames { get; set; }
    }
}
