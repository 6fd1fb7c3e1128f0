// Stand-in for the report expression editor's context factory (absent framework).
using DevExpress.Data.Controls.ExpressionEditor;
namespace DevExpress.XtraReports.Native.ExpressionEditor {
    /// <summary>
    /// CreateDefault ignores every argument and returns default.
    /// </summary>
    public static class ExpressionEditorContextFactory {
        public static ExpressionEditorContext CreateDefault(object component, IReportExpressionEditorDescriptor fieldsDescriptor, IReportExpressionEditorDescriptor parametersDescriptor, IReportExpressionEditorDescriptor functionsDescriptor, ExpressionEditorSettings settings, object colorProvider) { return default; }
    }
}
