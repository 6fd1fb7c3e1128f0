// Stand-in for the report designer's adorner of a report control item (absent framework).
using System.Windows.Controls;
using DevExpress.Garsator.Diagram;
namespace DevExpress.Garsator.Reports.UserDesigner.XRDiagram {
    public class XRAdorner : Control {
        public XRAdorner(DiagramItem item) { }
    }
}
