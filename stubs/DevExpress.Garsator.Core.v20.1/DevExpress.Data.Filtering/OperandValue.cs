// Stand-in for the control suite's operand value (absent framework).
namespace DevExpress.Data.Filtering {
    public class OperandValue : CriteriaOperator {
        public object Value { get; set; }
        public OperandValue() { }
        public OperandValue(object arg0) { }
    }
}
