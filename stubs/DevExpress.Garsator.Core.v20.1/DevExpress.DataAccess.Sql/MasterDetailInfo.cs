// Stand-in for the control suite's master detail info (absent framework).
namespace DevExpress.DataAccess.Sql {
    public class MasterDetailInfo {
    }
}
