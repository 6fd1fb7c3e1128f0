// Stand-in for the control suite's result schema of a sql data source (absent framework).
namespace DevExpress.DataAccess.Sql {
    public class ResultSet {
        public object this[string name] { get { return default; } }
        public bool Contains(string name) { return default; }
    }
}
