// Stand-in for the control suite's EF filters view model (absent framework).
namespace DevExpress.DataAccess.UI.EntityFramework {
    public class EFFiltersViewModel {
    }
}
