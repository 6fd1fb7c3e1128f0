// Stand-in for the diagram core's routing strategy (absent framework).
using System.Collections.Generic;
using System.Windows;

namespace DevExpress.Diagram.Core.Routing {
    public class DiagramRoutingStrategy {
        protected virtual IEnumerable<Point> GetRoutePoints(IDiagramControl diagram, IEnumerable<IDiagramItem> items, ConnectorProxy proxy) { return default; }
    }
}
