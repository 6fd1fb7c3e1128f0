// Stand-in for the control suite's expression editor container (absent framework).
namespace DevExpress.Garsator.Editors.ExpressionEditor {
    public class ExpressionEditorContainer : System.Windows.Controls.ContentControl {
        public DevExpress.Data.IDataColumnInfo CurrentColumnInfo { get; set; }
        protected virtual void InitializeContent() { }
    }
}
