// Stand-in for the report designer's diagram item of a simple report control (absent framework).
using System.Windows.Media;
namespace DevExpress.Garsator.Reports.UserDesigner.XRDiagram {
    public abstract class SimpleXRControlDiagramItemBase : XRObjectDiagramItem {
        protected SimpleXRControlDiagramItemBase(bool flag) { }
        public virtual ImageSource Icon { get { return default; } }
    }
}
