// Stand-in for the control suite's sql data connection (absent framework).
namespace DevExpress.DataAccess.Sql {
    public class SqlDataConnection {
        public object Name { get; set; }
        public object StoreConnectionNameOnly { get; set; }
        public object CreateDataConnectionParameters() { return default; }
    }
}
