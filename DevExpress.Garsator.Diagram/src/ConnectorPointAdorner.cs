/*
 * Control placed over a connector's point that gives the diagram input system an element for
 * moving that point, using the connector and point index held in two bindable dependency
 * properties.
 */
using DevExpress.Mvvm.UI.Native;
using System.Windows;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;

namespace DevExpress.Garsator.Diagram {
    public class ConnectorPointAdorner : Control<ConnectorPointAdorner> {
        public static readonly DependencyProperty PointIndexProperty;
        public static readonly DependencyProperty ConnectorProperty;
        static ConnectorPointAdorner() {
            // PointIndex defaults to -1 and Connector to null until they are bound or set.
            DependencyPropertyRegistrator<ConnectorPointAdorner>.New()
                .Register(x => x.PointIndex, out PointIndexProperty, -1)
                .Register(x => x.Connector, out ConnectorProperty, (IDiagramConnector)null);
        }
        public int PointIndex {
            get { return (int)GetValue(PointIndexProperty); }
            set { SetValue(PointIndexProperty, value); }
        }
        public IDiagramConnector Connector {
            get { return (IDiagramConnector)GetValue(ConnectorProperty); }
            set { SetValue(ConnectorProperty, value); }
        }
        public ConnectorPointAdorner() {
            // The lambda reads Connector and PointIndex only when it runs, so values set after
            // construction are the ones used.
            DiagramInput.SetInputElementFactory(this, () => MoveConnectorPointInputElement.CreateMoveMiddlePointElement(Connector, PointIndex));
        }
    }
}
