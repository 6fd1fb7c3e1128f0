// Stand-in for the control suite's condition string info (absent framework).
namespace DevExpress.DataAccess.Native.Sql.QueryBuilder {
    public class ConditionStringInfo {
        public class ColumnInfo {
            /// <summary>
            /// Both arguments are dropped here, so Table and Column stay null, unlike the real
            /// class, where they hold the values passed in.
            /// </summary>
            public ColumnInfo(string table, string column) { }
            public string Table { get; }
            public string Column { get; }
        }
        public System.Collections.Generic.IEnumerable<ColumnInfo> Columns { get; set; }
        public DevExpress.DataAccess.Localization.DataAccessStringId Format { get; set; }
        public string JoinType { get; set; }
    }
}
