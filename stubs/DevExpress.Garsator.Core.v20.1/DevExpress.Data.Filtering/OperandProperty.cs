// Stand-in for the control suite's operand property (absent framework).
namespace DevExpress.Data.Filtering {
    public class OperandProperty : CriteriaOperator {
        public string PropertyName { get; set; }
        public OperandProperty() { }
        public OperandProperty(object arg0) { }
    }
}
