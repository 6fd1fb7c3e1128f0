// Stand-in for the control suite's expression editor context (absent framework).
namespace DevExpress.Data.Controls.ExpressionEditor {
    public class ExpressionEditorContext {
    }
}
