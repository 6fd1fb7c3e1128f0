// Stand-in for the control suite's sql data connection (absent framework).
namespace DevExpress.DataAccess.Sql {
    public class SqlDataConnection {
    }
}
