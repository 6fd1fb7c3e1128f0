// Stand-in for the control suite's DB set filter view model (absent framework).
namespace DevExpress.DataAccess.UI.EntityFramework {
    public class DBSetFilterViewModel {
    }
}
