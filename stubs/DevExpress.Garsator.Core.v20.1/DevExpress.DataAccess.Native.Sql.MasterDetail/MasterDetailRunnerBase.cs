// Stand-in for the control suite's master detail runner base (absent framework).
namespace DevExpress.DataAccess.Native.Sql.MasterDetail {
    public class MasterDetailRunnerBase {
    }
}
