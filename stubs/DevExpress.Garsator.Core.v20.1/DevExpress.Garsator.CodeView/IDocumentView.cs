// Stand-in for the code view's document view (absent framework).
using System.Windows;
using DevExpress.Garsator.CodeView.ViewModel;
namespace DevExpress.Garsator.CodeView {
    public interface IDocumentView {
        IDocumentPainter Painter { get; }
        IDocumentViewModel Model { get; }
        Thickness Padding { get; set; }
    }
}
