/*
 * Immutable description of one connector point, pairing its index and owning connector with its
 * position; all three values are fixed by the constructor.
 */
using DevExpress.Diagram.Core;
using System.Windows;

namespace DevExpress.Garsator.Diagram {
    public class ConnectorPointViewModel : DevExpress.Utils.ImmutableObject {
        public ConnectorPointViewModel(int index, IDiagramConnector connector, Point position) {
            Index = index;
            Connector = connector;
            Position = position;
        }
        public int Index { get; private set;  }
        public IDiagramConnector Connector { get; private set; }
        public Point Position { get; private set; }
    }
}
