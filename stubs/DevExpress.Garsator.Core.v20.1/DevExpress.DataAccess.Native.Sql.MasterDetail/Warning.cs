// Stand-in for the control suite's master-detail relation warning (absent framework).
namespace DevExpress.DataAccess.Native.Sql.MasterDetail {
    public class Warning {
    }
}
