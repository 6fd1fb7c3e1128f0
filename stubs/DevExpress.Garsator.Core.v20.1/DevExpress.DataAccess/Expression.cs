// Stand-in for the control suite's data-access expression (absent framework).
namespace DevExpress.DataAccess {
    public class Expression {
        public object ExpressionString { get; set; }
        public object ResultType { get; set; }
    }
}
