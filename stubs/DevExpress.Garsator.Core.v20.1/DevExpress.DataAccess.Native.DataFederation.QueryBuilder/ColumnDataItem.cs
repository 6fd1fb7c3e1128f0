// Stand-in for the control suite's column data item (absent framework).
namespace DevExpress.DataAccess.Native.DataFederation.QueryBuilder {
    public struct ColumnDataItem {
        public ColumnDataItem(Kind columnKind, object table, object column) { }
        public ColumnDataItem(object table, object column) { }
        public enum Kind {
            AllColumns,
            RowCount,
        }
        public Kind ColumnKind { get; set; }
        public object Table { get; set; }
    }
}
