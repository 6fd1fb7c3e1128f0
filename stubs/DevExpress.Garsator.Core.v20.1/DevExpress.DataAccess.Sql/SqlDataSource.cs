// Stand-in for the control suite's sql data source (absent framework).
namespace DevExpress.DataAccess.Sql {
    public class SqlDataSource {
        public SqlDataConnection Connection { get; set; }
        public object Queries { get; set; }
        public object Relations { get; set; }
        public object ResultSet { get; set; }
        public T GetService<T>() { return default; }
        public object LoadDBSchemaAsync(object arg0) { return default; }
        public object RebuildResultSchemaAsync() { return default; }
    }
}
