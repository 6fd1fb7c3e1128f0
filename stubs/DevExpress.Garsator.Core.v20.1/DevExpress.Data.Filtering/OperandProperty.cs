// Stand-in for the control suite's operand property (absent framework).
namespace DevExpress.Data.Filtering {
    public class OperandProperty {
        public OperandProperty() { }
        public OperandProperty(object arg0) { }
    }
}
