// Stand-in for the control suite's data-access expression (absent framework).
namespace DevExpress.DataAccess {
    public class Expression {
        public Expression() { }
        public Expression(object arg0, object arg1) { }
        public object ExpressionString { get; set; }
        public System.Type ResultType { get; set; }
    }
}
