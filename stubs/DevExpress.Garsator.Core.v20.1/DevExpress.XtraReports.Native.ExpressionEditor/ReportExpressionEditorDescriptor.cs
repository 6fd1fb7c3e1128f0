// Stand-in for the report expression editor's report descriptor (absent framework).
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Native.ExpressionEditor {
    public class ReportExpressionEditorDescriptor : IReportExpressionEditorDescriptor {
        public ReportExpressionEditorDescriptor(XtraReportBase report) { }
    }
}
