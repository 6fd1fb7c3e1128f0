// Stand-in for the control suite's expression editor container (absent framework).
namespace DevExpress.Garsator.Editors.ExpressionEditor {
    public class ExpressionEditorContainer {
        protected virtual void InitializeContent() { }
    }
}
