// Stand-in for the control suite's selection item data base (absent framework).
namespace DevExpress.DataAccess.Native.Sql.QueryBuilder {
    public class SelectionItemDataBase {
        public int Id { get; set; }
        public bool IsMissing { get; set; }
        public string Name { get; set; }
        public int Parent { get; set; }
        public bool? Selected { get; set; }
    }
}
