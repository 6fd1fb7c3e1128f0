// Stand-in for the control suite's expression editor context helper (absent framework).
namespace DevExpress.Garsator.ExpressionEditor {
    public static class ExpressionEditorContextHelper {
    }
}
