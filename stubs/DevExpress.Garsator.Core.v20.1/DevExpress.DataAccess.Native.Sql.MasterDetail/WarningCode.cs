// Stand-in for the control suite's master-detail warning codes (absent framework).
namespace DevExpress.DataAccess.Native.Sql.MasterDetail {
    public enum WarningCode {
        DetailColumnDoesnotExist,
        IncompatibleColumnTypes,
        RelationExists
    }
}
