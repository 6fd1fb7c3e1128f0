// Stand-in for the control suite's expression editor context helper (absent framework).
namespace DevExpress.Garsator.ExpressionEditor {
    public static class ExpressionEditorContextHelper {
        public static DevExpress.Data.Controls.ExpressionEditor.ExpressionEditorContext GetContext(object arg0, object arg1) { return default; }
        public static DevExpress.Data.Controls.ExpressionEditor.ExpressionEditorContext GetContext(object arg0, object arg1, object arg2, object arg3) { return default; }
    }
}
