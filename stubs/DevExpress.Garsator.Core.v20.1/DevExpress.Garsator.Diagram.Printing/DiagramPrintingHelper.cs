// Stand-in for a type of the diagram's printing namespace, which the part imports without naming any of its types (absent framework).
namespace DevExpress.Garsator.Diagram.Printing {
    public static class DiagramPrintingHelper {
    }
}
