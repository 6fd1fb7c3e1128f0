// Stand-in for the document viewer's document contract (absent framework).
namespace DevExpress.Garsator.DocumentViewer {
    public interface IDocument {
    }
}
