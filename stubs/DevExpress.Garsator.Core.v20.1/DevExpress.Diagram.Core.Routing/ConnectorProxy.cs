// Stand-in for the control suite's connector proxy (absent framework).
namespace DevExpress.Diagram.Core.Routing {
    public class ConnectorProxy {
        public bool Begin { get; set; }
        public bool End { get; set; }
        public object Points { get; set; }
        public object ActualPoint(object arg0) { return default; }
        public object ActualPoints() { return default; }
    }
}
