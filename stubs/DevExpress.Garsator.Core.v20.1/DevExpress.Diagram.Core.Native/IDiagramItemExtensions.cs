// Stand-in for the diagram core's item helpers called by class name (absent framework).
using DevExpress.Diagram.Core;
namespace DevExpress.Diagram.Core.Native {
    public static class IDiagramItemExtensions {
        public static IDiagramItem ParentItem(IDiagramItem item) { return default; }
    }
}
