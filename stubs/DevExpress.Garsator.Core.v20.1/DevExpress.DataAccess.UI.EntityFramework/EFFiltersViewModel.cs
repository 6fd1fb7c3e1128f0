// Stand-in for the control suite's EF filters view model (absent framework).
namespace DevExpress.DataAccess.UI.EntityFramework {
    public class EFFiltersViewModel {
        public EFFiltersViewModel() { }
        public EFFiltersViewModel(object arg0, object arg1, object arg2, object arg3, object arg4) { }
        public System.Collections.Generic.IEnumerable<string> AvailableDBSets { get; set; }
        public System.Collections.Generic.IEnumerable<DBSetFilterViewModel> Filters { get; set; }
        public void EditFilter(System.Func<DevExpress.DataAccess.Native.Filtering.IFilterView> createView, DBSetFilterViewModel filter) { }
    }
}
