// Stand-in for the report expression editor's parameter descriptor (absent framework).
using DevExpress.XtraReports.Parameters;
namespace DevExpress.XtraReports.Native.ExpressionEditor {
    public class ReportParameterExpressionEditorDescriptor : IReportExpressionEditorDescriptor {
        public ReportParameterExpressionEditorDescriptor(Parameter parameter) { }
    }
}
