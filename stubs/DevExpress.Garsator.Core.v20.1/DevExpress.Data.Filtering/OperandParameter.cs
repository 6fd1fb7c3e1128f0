// Stand-in for the control suite's operand parameter (absent framework).
namespace DevExpress.Data.Filtering {
    public class OperandParameter : CriteriaOperator {
        public string ParameterName { get; set; }
        public OperandParameter() { }
        public OperandParameter(object arg0) { }
    }
}
