// Stand-in for the diagram core's pair of connector end points (absent framework).
namespace DevExpress.Diagram.Core.Routing {
    public class ConnectorPoints {
        public System.Windows.Point BeginPoint { get; set; }
        public System.Windows.Point EndPoint { get; set; }
    }
}
