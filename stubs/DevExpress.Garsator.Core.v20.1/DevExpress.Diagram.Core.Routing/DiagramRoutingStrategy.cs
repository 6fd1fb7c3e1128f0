// Stand-in for the control suite's diagram routing strategy (absent framework).
namespace DevExpress.Diagram.Core.Routing {
    public class DiagramRoutingStrategy {
    }
}
