// Stand-in for the control suite's expression editor view2 (absent framework).
namespace DevExpress.DataAccess.UI {
    public class ExpressionEditorView2 {
        public ExpressionEditorView2() { }
        public ExpressionEditorView2(object arg0, object arg1, object arg2, object arg3) { }
    }
}
