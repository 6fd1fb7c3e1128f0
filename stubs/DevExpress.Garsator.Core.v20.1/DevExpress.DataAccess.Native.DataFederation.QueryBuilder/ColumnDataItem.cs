// Stand-in for the control suite's column data item (absent framework).
namespace DevExpress.DataAccess.Native.DataFederation.QueryBuilder {
    public struct ColumnDataItem {
        public ColumnDataItem(object arg0, object arg1, object arg2) { }
        public ColumnDataItem() { }
        public ColumnDataItem(object arg0, object arg1) { }
        public enum Kind {
            AllColumns,
            RowCount,
        }
        public bool ColumnKind { get; set; }
        public bool Table { get; set; }
    }
}
