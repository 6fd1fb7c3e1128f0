// Stand-in for the control suite's field item (absent framework).
namespace DevExpress.Mvvm.Native {
    public class FieldItem {
        public System.Collections.Generic.IEnumerable<DevExpress.DataAccess.Native.Sql.QueryBuilder.AvailableItemData.ColumnData> Children { get; set; }
        public object Caption { get; set; }
        public object FieldName { get; set; }
    }
}
