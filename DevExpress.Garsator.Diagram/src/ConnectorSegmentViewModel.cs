/*
 * Immutable view model of one connector segment, storing the segment, its connector and a position
 * derived from the segment.
 */
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using System.Windows;

namespace DevExpress.Garsator.Diagram {
    public class ConnectorSegmentViewModel : DevExpress.Utils.ImmutableObject {
        public ConnectorSegmentViewModel(IDiagramConnector connector, BrokenLineSegment segment) {
            Connector = connector;
            Segment = segment;
            // The position is computed once here from From, To and factor 0.5; a null segment
            // throws at this line.
            Position = MathHelper.GetPointPosition(Segment.From, 0.5, Segment.To);
        }
        public IDiagramConnector Connector { get; private set; }
        public BrokenLineSegment Segment { get; private set; }
        public Point Position { get; private set; }
    }
}
