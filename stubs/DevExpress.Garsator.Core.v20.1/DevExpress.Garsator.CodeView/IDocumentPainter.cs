// Stand-in for the code view's document painter (absent framework).
using System.Windows.Media;
using DevExpress.Garsator.CodeView.Highlighting;
namespace DevExpress.Garsator.CodeView {
    public interface IDocumentPainter {
        IDocumentView View { get; }
        IDocumentPainter Decorator { get; set; }
        DrawingContext Context { get; }
        IDocument Document { get; }
        TransformGroup Transform { get; set; }
        void AfterRender();
        void BeforeRender(DrawingContext context, IDocument document);
        void RenderDocument(IDocument document);
        void RenderLine(ILineDescriptor line, ref double y);
        void RenderFormattedSpan(ISpanDescriptor span, ILineDescriptor line, ref double x, double y);
        void HighlightSpan(Span span, ILineDescriptor line, double y, Brush brush, HighlightingKind highlightingKind);
    }
}
