// Stand-in for the control suite's selection item data base (absent framework).
namespace DevExpress.DataAccess.Native.Sql.QueryBuilder {
    public class SelectionItemDataBase {
    }
}
