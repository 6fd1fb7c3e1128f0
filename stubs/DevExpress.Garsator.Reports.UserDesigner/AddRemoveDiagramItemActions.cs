// Stand-in for the report designer's undoable add/remove of diagram items (absent framework).
using DevExpress.Diagram.Core.Native;
namespace DevExpress.Garsator.Reports.UserDesigner.XRDiagram {
    public static class AddRemoveDiagramItemActions {
        public static void AddItem(ITransaction transaction, XRDiagramItem item, XtraReportDiagramItem parent) { }
    }
}
