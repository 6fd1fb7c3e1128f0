// Stand-in for the control suite's condition type (absent framework).
namespace DevExpress.DataAccess.Sql {
    public class ConditionType {
        public static implicit operator DevExpress.Data.Filtering.BinaryOperatorType(ConditionType value) { return default; }
    }
}
