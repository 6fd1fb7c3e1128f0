/*
 * Wraps another painter and forwards every render call, as well as the drawing context, document
 * and transform, to it, so a subclass overrides only the steps it changes. The constructor stores
 * itself as Decorator, and the Decorator setter passes that value down to the wrapped painter. The
 * reference therefore ends up in the innermost painter, and that painter's calls through Decorator
 * enter the chain at the outermost wrapper.
 */
using System.Windows.Media;
namespace DevExpress.Garsator.CodeView.View {
    public abstract class DocumentPainterDecorator : DocumentPainter {
        public IDocumentPainter DecoratedPainter { get; private set; }
        public DocumentPainterDecorator(IDocumentPainter painterForDecorate) : base(painterForDecorate.View) {
            this.DecoratedPainter = painterForDecorate;
            // The setter forwards this down the chain. With several layers, each outer wrapper is
            // constructed after its inner one, so the outermost wrapper's assignment is the one
            // that remains.
            this.Decorator = this;
        }
        #region IDocumentPainter Members
        public override IDocumentPainter Decorator {
            get {
                // Only the wrapped painter holds the value, so a wrapper with no wrapped painter
                // reports null and ignores assignments.
                return DecoratedPainter == null ? null : DecoratedPainter.Decorator;
            }
            set {
                if (DecoratedPainter != null) DecoratedPainter.Decorator = value;
            }
        }
        public override DrawingContext Context {
            get {
                return DecoratedPainter.Context;
            }
        }
        public override IDocument Document {
            get {
                return DecoratedPainter.Document;
            }
        }
        public override TransformGroup Transform {
            get {
                return DecoratedPainter.Transform;
            }
            set {
                DecoratedPainter.Transform = value;
            }
        }
        public override void AfterRender() {
            DecoratedPainter.AfterRender();
        }
        public override void BeforeRender(DrawingContext context, IDocument document) {
            DecoratedPainter.BeforeRender(context, document);
        }
        public override void RenderDocument(IDocument document) {
            DecoratedPainter.RenderDocument(document);
        }
        public override void RenderLine(ILineDescriptor line, ref double y) {
            DecoratedPainter.RenderLine(line, ref y);
        }
        public override void RenderFormattedSpan(ISpanDescriptor span, ILineDescriptor line, ref double x, double y) {
            DecoratedPainter.RenderFormattedSpan(span, line, ref x, y);
        }
        #endregion
    }
}
