// Stand-in for the diagram's document viewer page (absent from the part's sources); it sits beside the part's viewer page contract, so it builds with the part.
namespace DevExpress.Garsator.Diagram.Native {
    public class DiagramDocumentViewerPage {
        public DiagramDocumentViewerPage(System.Windows.Media.DrawingVisual visual, System.Windows.Point position, System.Windows.Size pageSize, System.Windows.Thickness printMargin, int pageIndex) {
        }
    }
}
