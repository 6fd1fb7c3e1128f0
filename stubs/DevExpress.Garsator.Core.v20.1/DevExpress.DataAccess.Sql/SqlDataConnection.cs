// Stand-in for the control suite's sql data connection (absent framework).
namespace DevExpress.DataAccess.Sql {
    public class SqlDataConnection {
        public SqlDataConnection() { }
        public SqlDataConnection(object arg0, object arg1) { }
        public object Name { get; set; }
        public object StoreConnectionNameOnly { get; set; }
        public DevExpress.DataAccess.ConnectionParameters.DataConnectionParametersBase CreateDataConnectionParameters() { return default; }
        public void DropDBSchemaCache() { }
    }
}
