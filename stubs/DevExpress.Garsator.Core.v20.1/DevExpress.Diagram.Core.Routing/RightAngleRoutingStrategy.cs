// Stand-in for the diagram core's right-angle routing strategy (absent framework).
using System.Collections.Generic;
using System.Windows;

namespace DevExpress.Diagram.Core.Routing {
    public class RightAngleRoutingStrategy : DiagramRoutingStrategy {
        public bool AvoidShapes { get; set; }
        public double ItemMargin { get; set; }
        protected virtual IEnumerable<Point> GetValidatedRoute(IDiagramControl diagram, IEnumerable<IDiagramItem> items, ConnectorProxy connectorProxy) { return default; }
        protected virtual IEnumerable<Point> OnMoveMiddlePoint(ConnectorProxy proxy, int pointIndex, Point point) { return default; }
    }
}
