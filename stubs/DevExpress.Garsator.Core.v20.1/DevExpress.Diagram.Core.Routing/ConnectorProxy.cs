// Stand-in for the control suite's connector proxy (absent framework).
namespace DevExpress.Diagram.Core.Routing {
    public class ConnectorProxy {
        public ConnectorPointInfo Begin { get; set; }
        public ConnectorPointInfo End { get; set; }
        public System.Collections.Generic.IEnumerable<System.Windows.Point> Points { get; set; }
        public System.Windows.Point ActualPoint(DevExpress.Diagram.Core.ConnectorPointType pointType) { return default; }
        public ConnectorPoints ActualPoints() { return default; }
    }
}
