// Stand-in for the control suite's operand value (absent framework).
namespace DevExpress.Data.Filtering {
    public class OperandValue {
        public OperandValue() { }
        public OperandValue(object arg0) { }
    }
}
