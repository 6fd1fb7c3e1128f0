// Stand-in for the diagram's printing namespace (no type of it is used by name; this one keeps the namespace present) (absent framework).
namespace DevExpress.Garsator.Diagram.Printing {
    public static class DiagramPrintingHelper {
    }
}
