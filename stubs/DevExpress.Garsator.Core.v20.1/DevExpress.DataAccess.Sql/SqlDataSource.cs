// Stand-in for the control suite's sql data source (absent framework).
namespace DevExpress.DataAccess.Sql {
    public class SqlDataSource {
        public SqlDataConnection Connection { get; set; }
        public SqlQueryCollection Queries { get; set; }
        public object Relations { get; set; }
        public ResultSet ResultSet { get; set; }
        public T GetService<T>() { return default; }
        public object LoadDBSchemaAsync(object arg0) { return default; }
        public object RebuildResultSchemaAsync() { return default; }
        public void SetResultSchemaPart(string queryName, object schemaPart) { }
        public void RenameResultSchemaPart(string oldName, string newName) { }
        public void RemoveResultSchemaPart(string queryName) { }
        public void UpdateRelations(string oldName, string newName) { }
        public void OptionalReplaceService<T>(object serviceProvider) { }
    }
}
