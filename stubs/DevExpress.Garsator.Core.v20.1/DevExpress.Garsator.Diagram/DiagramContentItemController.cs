// Stand-in for the control suite's diagram content item controller (absent framework).
using System.Collections.Generic;
using System.Windows;
using DevExpress.Diagram.Core;

namespace DevExpress.Garsator.Diagram {
    public class DiagramContentItemController : DiagramItemController {
        public DiagramContentItemController(IDiagramItem item) : base(item) { }
        public IDiagramItem Item { get; }
        protected virtual IEnumerable<Point> GetConnectionPointsCore() { return default; }
    }
}
