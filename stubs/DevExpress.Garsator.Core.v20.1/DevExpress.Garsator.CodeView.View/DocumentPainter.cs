// Stand-in for the code view's document painter (absent framework).
using System.Windows.Media;
using DevExpress.Garsator.CodeView.Highlighting;
namespace DevExpress.Garsator.CodeView.View {
    /// <summary>
    /// Render calls draw nothing and View stays null in this stub; the library draws each line
    /// through the drawing context.
    /// </summary>
    public class DocumentPainter : IDocumentPainter {
        public DocumentPainter(IDocumentView view) { }
        public IDocumentView View { get; }
        public virtual IDocumentPainter Decorator { get; set; }
        public virtual DrawingContext Context { get; }
        public virtual IDocument Document { get; }
        public virtual TransformGroup Transform { get; set; }
        public virtual void AfterRender() { }
        public virtual void BeforeRender(DrawingContext context, IDocument document) { }
        public virtual void RenderDocument(IDocument document) { }
        public virtual void RenderLine(ILineDescriptor line, ref double y) { }
        public virtual void RenderFormattedSpan(ISpanDescriptor span, ILineDescriptor line, ref double x, double y) { }
        void IDocumentPainter.HighlightSpan(Span span, ILineDescriptor line, double y, Brush brush, HighlightingKind highlightingKind) { }
        protected void DrawMarker(Span span, ILineDescriptor line, double y, Brush brush) { }
    }
}
