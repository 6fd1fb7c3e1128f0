// Stand-in for the report expression editor's descriptor contract (absent framework).
namespace DevExpress.XtraReports.Native.ExpressionEditor {
    public interface IReportExpressionEditorDescriptor {
    }
}
