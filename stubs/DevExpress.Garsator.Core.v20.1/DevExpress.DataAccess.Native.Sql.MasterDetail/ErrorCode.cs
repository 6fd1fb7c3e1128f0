// Stand-in for the control suite's master-detail error codes (absent framework).
namespace DevExpress.DataAccess.Native.Sql.MasterDetail {
    public enum ErrorCode {
        NeedToSetQueryObject,
        NeedToSetConditions
    }
}
