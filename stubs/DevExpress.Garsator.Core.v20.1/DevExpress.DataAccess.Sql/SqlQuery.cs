// Stand-in for the control suite's sql query (absent framework).
namespace DevExpress.DataAccess.Sql {
    public class SqlQuery {
        public TableMetaInfo Meta { get; set; }
        public string Name { get; set; }
        public System.Func<SqlQuery> StoreValue() { return default; }
    }
}
