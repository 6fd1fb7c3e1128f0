// Stand-in for the control suite's query builder available item data (absent framework).
namespace DevExpress.DataAccess.Native.Sql.QueryBuilder {
    public class AvailableItemData {
        public class ColumnData {
            public string Name { get; set; }
        }
        public System.Collections.Generic.IEnumerable<DevExpress.DataAccess.Native.Sql.QueryBuilder.AvailableItemData.ColumnData> Children { get; set; }
        public string Name { get; set; }
        public object Source { get; set; }
        public DevExpress.DataAccess.Native.DataFederation.QueryBuilder.QueryItemType Type { get; set; }
    }
}
