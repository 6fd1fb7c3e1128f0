// Stand-in for the control suite's selection item data base (absent framework).
namespace DevExpress.DataAccess.Native.Sql.QueryBuilder {
    public class SelectionItemDataBase {
        public object Id { get; set; }
        public object IsMissing { get; set; }
        public object Name { get; set; }
        public object Parent { get; set; }
        public object Selected { get; set; }
    }
}
