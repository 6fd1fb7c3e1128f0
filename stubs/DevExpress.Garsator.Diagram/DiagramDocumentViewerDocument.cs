// Stand-in for the diagram's document viewer document (absent from the part's sources); it takes the part's viewer pages, so it builds with the part.
namespace DevExpress.Garsator.Diagram.Native {
    public class DiagramDocumentViewerDocument : DevExpress.Garsator.DocumentViewer.IDocument {
        public DiagramDocumentViewerDocument(System.Collections.Generic.IEnumerable<DiagramDocumentViewerPage> pages) {
        }
    }
}
