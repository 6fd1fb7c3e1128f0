// Stand-in for the control suite's join (absent framework).
namespace DevExpress.DataAccess.Sql {
    public class Join {
    }
}
