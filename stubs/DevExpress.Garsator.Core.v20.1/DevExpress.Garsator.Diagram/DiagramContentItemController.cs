// Stand-in for the control suite's diagram content item controller (absent framework).
namespace DevExpress.Garsator.Diagram {
    public class DiagramContentItemController {
    }
}
