// Stand-in for the control suite's connector proxy (absent framework).
namespace DevExpress.Diagram.Core.Routing {
    public class ConnectorProxy {
    }
}
