// Stand-in for the report expression editor's cross-tab cell descriptor (absent framework).
using DevExpress.XtraReports.UI.CrossTab;
namespace DevExpress.XtraReports.Native.ExpressionEditor {
    public class CrossTabExpressionEditorDescriptor : IReportExpressionEditorDescriptor {
        public CrossTabExpressionEditorDescriptor(XRCrossTabCell cell) { }
    }
}
