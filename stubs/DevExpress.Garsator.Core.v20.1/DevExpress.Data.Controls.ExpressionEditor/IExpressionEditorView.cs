// Stand-in for the control suite's expression editor view contract (absent framework).
using DevExpress.Utils;
namespace DevExpress.Data.Controls.ExpressionEditor {
    public interface IExpressionEditorView : IView<IExpressionEditorPresenter> {
    }
}
