// Stand-in for the control suite's master detail runner context (absent framework).
namespace DevExpress.DataAccess.Native.Sql.MasterDetail {
    public class MasterDetailRunnerContext {
    }
}
