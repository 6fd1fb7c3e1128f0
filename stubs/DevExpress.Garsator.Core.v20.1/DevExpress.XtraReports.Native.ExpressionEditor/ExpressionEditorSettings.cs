// Stand-in for the report expression editor's settings (absent framework).
using System;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Native.ExpressionEditor {
    /// <summary>
    /// Both factories ignore their arguments and return null.
    /// </summary>
    public class ExpressionEditorSettings {
        public static ExpressionEditorSettings CreateForParameterExpression(object parameterType) { return default; }
        public static ExpressionEditorSettings CreateForExpressionBinding(Type resultType, bool isSummaryExpression, string propertyPath, string eventName, XRControl control, DataBindingMode dataBindingMode) { return default; }
    }
}
