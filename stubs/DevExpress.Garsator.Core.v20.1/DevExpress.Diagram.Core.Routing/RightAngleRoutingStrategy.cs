// Stand-in for the control suite's right angle routing strategy (absent framework).
namespace DevExpress.Diagram.Core.Routing {
    public class RightAngleRoutingStrategy {
    }
}
