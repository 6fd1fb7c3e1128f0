// Stand-in for the control suite's expression editor presenter contract (absent framework).
namespace DevExpress.Data.Controls.ExpressionEditor {
    public interface IExpressionEditorPresenter {
    }
}
