// Stand-in for the report designer's diagram control (absent framework).
using DevExpress.Garsator.Diagram;
namespace DevExpress.Garsator.Reports.UserDesigner.XRDiagram {
    public class XRDiagramControl : DiagramControl {
        public XtraReportDiagramItem RootItem { get; }
        public DiagramItem ItemFactory(object component) { return default; }
        public void Execute(System.Action<DevExpress.Diagram.Core.Native.ITransaction> action) { }
    }
}
