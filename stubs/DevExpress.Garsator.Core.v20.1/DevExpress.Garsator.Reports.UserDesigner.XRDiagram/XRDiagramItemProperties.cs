// Stand-in for the report designer's shared diagram item properties (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Reports.UserDesigner.XRDiagram {
    public static class XRDiagramItemProperties {
        public static readonly DependencyProperty LevelProperty;
    }
}
