// Stand-in for the control suite's column data item (absent framework).
namespace DevExpress.DataAccess.Native.Sql.QueryBuilder {
    public struct ColumnDataItem {
        public enum Kind {
            AllColumns,
            RowCount,
        }
    }
}
