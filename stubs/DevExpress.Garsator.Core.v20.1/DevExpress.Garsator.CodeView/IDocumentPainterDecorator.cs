// Stand-in for the code view's painter decorator (absent framework).
namespace DevExpress.Garsator.CodeView {
    public interface IDocumentPainterDecorator {
        IDocumentPainter DecoratedPainter { get; }
    }
}
