// Stand-in for the control suite's DB schema (absent framework).
namespace DevExpress.DataAccess.Sql {
    public class DBSchema {
    }
}
