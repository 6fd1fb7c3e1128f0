// Stand-in for the control suite's expression editor control (absent framework).
namespace DevExpress.Garsator.Editors.ExpressionEditor {
    public class ExpressionEditor {
    }
}
