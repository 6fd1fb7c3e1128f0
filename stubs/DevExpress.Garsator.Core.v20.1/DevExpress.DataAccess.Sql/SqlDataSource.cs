// Stand-in for the control suite's sql data source (absent framework).
namespace DevExpress.DataAccess.Sql {
    public class SqlDataSource {
    }
}
