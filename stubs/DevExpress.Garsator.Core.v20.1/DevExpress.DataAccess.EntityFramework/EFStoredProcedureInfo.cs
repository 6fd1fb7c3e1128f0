// Stand-in for the control suite's EF stored procedure description (absent framework).
namespace DevExpress.DataAccess.EntityFramework {
    public class EFStoredProcedureInfo {
    }
}
