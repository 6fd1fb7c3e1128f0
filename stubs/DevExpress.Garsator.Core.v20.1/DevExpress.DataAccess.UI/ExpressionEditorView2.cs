// Stand-in for the control suite's expression editor view2 (absent framework).
using System;
using DevExpress.Data.Controls.ExpressionEditor;

namespace DevExpress.DataAccess.UI {
    public class ExpressionEditorView2 : IExpressionEditorView {
        public ExpressionEditorView2() { }
        public ExpressionEditorView2(object arg0, object arg1, object arg2, object arg3) { }
        public event EventHandler Cancel;
        public event EventHandler Ok;
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public void RegisterPresenter(IExpressionEditorPresenter presenter) { }
        public void Start() { }
        public void Stop() { }
        public void Warning(string message) { }
    }
}
