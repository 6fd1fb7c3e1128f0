// Stand-in for the control suite's expression editor context (absent framework).
using System.Collections;
namespace DevExpress.Data.Controls.ExpressionEditor {
    public class ExpressionEditorContext {
        public IList Parameters { get; set; }
    }
}
