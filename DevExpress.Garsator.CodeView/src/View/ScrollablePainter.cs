/*
 * Paints only the lines and spans that fall inside the scroll viewport. BeforeRender appends a
 * translation by the negative scroll offsets to the transform that DocumentView.OnRender pushes.
 * RenderDocument finds the visible line range and sends each line through Decorator, and
 * RenderLine does the same for spans within the horizontal range. The view must implement
 * IScrollableView, or the ScrollView cast throws.
 */
using DevExpress.Garsator.CodeView.ViewModel;
using System.Windows;
using System.Windows.Media;
namespace DevExpress.Garsator.CodeView.View {
    public class ScrollablePainter : DocumentPainter {
        public ScrollablePainter(IDocumentView view) : base(view) { }
        public IScrollableView ScrollView { get { return (IScrollableView)this.View; } }
        public override void BeforeRender(DrawingContext context, IDocument document) {
            base.BeforeRender(context, document);
            // For offsets of 40 horizontally and 120 vertically, content moves 40 left and 120 up,
            // so lines and spans keep their document coordinates.
            Transform.Children.Add(new TranslateTransform(-this.ScrollView.HorizontalOffset, -this.ScrollView.VerticalOffset));
        }
        public override void RenderDocument(IDocument document) {
            FormattedLineCollection lines = document.Lines;
            IScrollableViewModel scrollModel = this.ScrollView.ScrollModel;
            int fromLine = lines.GetIndexAt(scrollModel.VerticalOffset);
            // The search for the last line starts at fromLine and ends at the last index. For
            // example, offset 120 with height 300 covers document y 120 to 420.
            int toLine = lines.GetIndexAt(scrollModel.VerticalOffset + scrollModel.ViewPortHeight, fromLine, lines.Count - 1);
            if(fromLine < 0 || toLine < 0) return;
            // y starts at the first visible line's Top in document coordinates, and each
            // RenderLine call advances it.
            double y = lines.GetValidDescriptor(fromLine).Top;
            foreach(var line in lines.ValidDescriptors(fromLine, toLine)) {
                // Calling through Decorator lets any wrapping decorator override the per-line
                // drawing.
                Decorator.RenderLine(line, ref y);
            }
        }
        public override void RenderLine(ILineDescriptor line, ref double y) {
            FormattedSpanCollection formattedSpans = line.FormattedSpans;
            IScrollableViewModel scrollModel = this.ScrollView.ScrollModel;
            int fromSpan = formattedSpans.GetIndexAt(scrollModel.HorizontalOffset);
            int toSpan = formattedSpans.GetIndexAt(scrollModel.HorizontalOffset + scrollModel.ViewPortWidth, fromSpan, formattedSpans.Count - 1);
            // A negative index means no span is visible; y is then only advanced past the line.
            if(fromSpan < 0 || toSpan < 0) { y += line.Height; return; }
            // x starts at the first visible span's left edge, and RenderFormattedSpan advances it
            // past each span.
            double x = formattedSpans.GetValidDescriptor(fromSpan).Left;
            foreach(var span in line.FormattedSpans.ValidDescriptors(fromSpan, toSpan)) {
                Decorator.RenderFormattedSpan(span, line, ref x, y);
            }
            // Advances to the next line.
            y += line.Height;
        }
    }
}
