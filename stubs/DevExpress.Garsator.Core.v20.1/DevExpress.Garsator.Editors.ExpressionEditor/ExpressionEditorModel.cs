// Stand-in for the control suite's expression editor model (absent framework).
namespace DevExpress.Garsator.Editors.ExpressionEditor {
    public class ExpressionEditorModel {
    }
}
