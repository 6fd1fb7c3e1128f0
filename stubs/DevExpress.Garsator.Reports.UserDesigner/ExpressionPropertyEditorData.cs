// Stand-in for the report designer's expression property editor data (absent framework).
using System;
using DevExpress.Data.Controls.ExpressionEditor;
using DevExpress.Garsator.Reports.UserDesigner.XRDiagram;
using DevExpress.XtraReports.Native.ExpressionEditor;
namespace DevExpress.Garsator.Reports.UserDesigner.Editors.Native {
    public class ExpressionPropertyEditorData {
        public XtraReportDiagramItem ReportModel { get; set; }
        public IReportExpressionEditorDescriptor SelectedComponent { get; set; }
        public ExpressionEditorContext ExpressionEditorContext { get; set; }
        public object Value { get; set; }
        public Type ResultType { get; set; }
    }
}
