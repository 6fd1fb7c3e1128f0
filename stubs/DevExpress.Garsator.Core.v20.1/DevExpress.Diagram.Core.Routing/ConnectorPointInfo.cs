// Stand-in for the control suite's connector point info (absent framework).
namespace DevExpress.Diagram.Core.Routing {
    public class ConnectorPointInfo {
        public DevExpress.Diagram.Core.IDiagramItem Item { get; set; }
    }
}
