// Stand-in for the control suite's condition type (absent framework).
namespace DevExpress.DataAccess.Sql {
    public class ConditionType {
    }
}
