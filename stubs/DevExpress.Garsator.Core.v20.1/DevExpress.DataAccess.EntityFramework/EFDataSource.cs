// Stand-in for the control suite's EF data source (absent framework).
namespace DevExpress.DataAccess.EntityFramework {
    public class EFDataSource {
    }
}
