// Stand-in for the control suite's condition string info (absent framework).
namespace DevExpress.DataAccess.Native.Sql.QueryBuilder {
    public class ConditionStringInfo {
        public class ColumnInfo {
            public ColumnInfo(string table, string column) { }
        }
        public object Columns { get; set; }
        public DevExpress.DataAccess.Localization.DataAccessStringId Format { get; set; }
        public string JoinType { get; set; }
    }
}
