// Stand-in for the control suite's expression editor control (absent framework).
using System.Windows.Controls;

namespace DevExpress.Garsator.ExpressionEditor {
    public class ExpressionEditorControl : Control {
        protected virtual bool CanSaveExpression() { return default; }
        public System.Windows.Input.ICommand SaveCommand { get; set; }
        public DevExpress.Data.Controls.ExpressionEditor.ExpressionEditorContext Context { get; set; }
        public AutoCompleteListViewModel AutoCompleteListViewModel { get; set; }
    }
}
