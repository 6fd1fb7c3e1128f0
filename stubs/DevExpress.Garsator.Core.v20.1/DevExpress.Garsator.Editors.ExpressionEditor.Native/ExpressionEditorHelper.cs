// Stand-in for the control suite's expression editor helper (absent framework).
namespace DevExpress.Garsator.Editors.ExpressionEditor.Native {
    public static class ExpressionEditorHelper {
        public static System.Windows.Controls.Control GetAutoCompleteExpressionEditorControl(DevExpress.Data.IDataColumnInfo columnInfo, System.Collections.Generic.IEnumerable<DevExpress.Data.IParameter> parameters, bool arg2) { return default; }
    }
}
