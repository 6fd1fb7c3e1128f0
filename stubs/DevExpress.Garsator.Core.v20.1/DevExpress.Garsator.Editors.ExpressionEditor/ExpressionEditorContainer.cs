// Stand-in for the control suite's expression editor container (absent framework).
namespace DevExpress.Garsator.Editors.ExpressionEditor {
    public class ExpressionEditorContainer : System.Windows.Controls.Control {
        protected virtual void InitializeContent() { }
    }
}
