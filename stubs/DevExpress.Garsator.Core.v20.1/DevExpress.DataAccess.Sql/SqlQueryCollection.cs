// Stand-in for the control suite's sql query collection (absent framework).
namespace DevExpress.DataAccess.Sql {
    public class SqlQueryCollection {
        public string GenerateUniqueName(SqlQuery query) { return default; }
    }
}
