// Stand-in for the control suite's master detail model (absent framework).
namespace DevExpress.DataAccess.Native.Sql.MasterDetail {
    public class MasterDetailModel {
    }
}
