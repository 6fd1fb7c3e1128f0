// Stand-in for the control suite's expression editor context (absent framework).
using System.Collections;
namespace DevExpress.Data.Controls.ExpressionEditor {
    public class ExpressionEditorContext {
        public System.Collections.Generic.List<DevExpress.DataAccess.Wizard.Services.ParameterInfo> Parameters { get; set; }
    }
}
