// Stand-in for the control suite's query builder available item data (absent framework).
namespace DevExpress.DataAccess.Native.Sql.QueryBuilder {
    public class AvailableItemData {
        public class ColumnData {
        }
    }
}
