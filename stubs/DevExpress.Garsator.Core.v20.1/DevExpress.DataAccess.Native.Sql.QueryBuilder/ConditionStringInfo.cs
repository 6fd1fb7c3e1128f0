// Stand-in for the control suite's condition string info (absent framework).
namespace DevExpress.DataAccess.Native.Sql.QueryBuilder {
    public class ConditionStringInfo {
        public class ColumnInfo {
            public ColumnInfo(string table, string column) { }
        }
        public object Columns { get; set; }
        public object Format { get; set; }
        public object JoinType { get; set; }
    }
}
