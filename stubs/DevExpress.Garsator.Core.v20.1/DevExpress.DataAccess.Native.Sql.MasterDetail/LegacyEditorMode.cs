// Stand-in for the control suite's legacy master-detail editor mode (absent framework).
namespace DevExpress.DataAccess.Native.Sql.MasterDetail {
    public enum LegacyEditorMode {
        SingleRelation,
        MasterDetail,
        TwoQueries,
        ExpressionAndQuery
    }
}
