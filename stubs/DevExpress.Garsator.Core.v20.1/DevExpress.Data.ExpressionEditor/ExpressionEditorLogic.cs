// Stand-in for the control suite's expression editor logic (absent framework).
namespace DevExpress.Data.ExpressionEditor {
    public class ExpressionEditorLogic {
    }
}
