// Stand-in for the control suite's EF filters view model (absent framework).
namespace DevExpress.DataAccess.UI.EntityFramework {
    public class EFFiltersViewModel {
        public object AvailableDBSets { get; set; }
        public object Filters { get; set; }
        public void EditFilter(object arg0, object arg1) { }
    }
}
