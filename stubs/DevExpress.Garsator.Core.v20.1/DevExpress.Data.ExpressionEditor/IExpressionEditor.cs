// Stand-in for the control suite's expression editor contract (absent framework).
namespace DevExpress.Data.ExpressionEditor {
    public interface IExpressionEditor {
    }
}
