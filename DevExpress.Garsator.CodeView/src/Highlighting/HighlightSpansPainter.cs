/*
 * Decorates a document painter so it draws span groups supplied through IHasSpansForHighlight,
 * taken from the document's content or from the document itself. For each line it paints every
 * group's markers and highlights with the group's background brush, then delegates normal line
 * rendering. For each text span, the first group it overlaps may recolor the span's text with that
 * group's foreground before the decorated painter draws it.
 */
namespace DevExpress.Garsator.CodeView.Highlighting {
    using DevExpress.Garsator.CodeView.ColorMaps;
    using DevExpress.Garsator.CodeView.Documents;
    using DevExpress.Garsator.CodeView.Selection;
    using DevExpress.Garsator.CodeView.View;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Media;
    class HighlightSpansPainter : DocumentPainterDecorator {
        IHasSpansForHighlight HasSpans {
            get {
                if(Document == null)
                    return null;
                // Content is checked first; the document is used only when its content does not
                // supply spans.
                return Document.Content as IHasSpansForHighlight ?? Document as IHasSpansForHighlight;
            }
        }
        IEnumerable<SpanGroup> SpanGroups {
            get {
                if(HasSpans == null)
                    return null;
                return HasSpans.SpanGroups;
            }
        }
        public HighlightSpansPainter(IDocumentPainter painterForDecorate) : base(painterForDecorate) {
        }
        public override void RenderLine(ILineDescriptor line, ref double y) {
            if(SpanGroups == null) {
                base.RenderLine(line, ref y);
                return;
            }
            foreach(SpanGroup group in SpanGroups) {
                Brush highlightBrush = Document.Options.FormatMap.GetTextRun(group.Key).BackgroundBrush;
                foreach(Span span in group.Spans) {
                    // A zero-length span can never intersect the line, so a background group draws
                    // it as a marker when its start falls on this line.
                    if(span.Length == 0 && group.HighlightingKind == HighlightingKind.Background && line.Span.Contains(span.Start)) {
                        this.DrawMarker(span, line, y, highlightBrush);
                        continue;
                    }

                    // Clipping to the line means a span crossing several lines highlights only its
                    // part on each line.
                    Span intersectionSpan = line.Span.Intersection(span);
                    if(!intersectionSpan.IsEmpty)
                        ((IDocumentPainter)this).HighlightSpan(intersectionSpan, line, y, highlightBrush, group.HighlightingKind);
                }
            }
            // Highlights are drawn first and the line itself afterwards.
            base.RenderLine(line, ref y);
        }
        /// <summary>
        /// Returns the first group, in enumeration order, with any span overlapping textSpan; later
        /// groups are not considered even if they also overlap.
        /// </summary>
        bool NeedHighlight(Span textSpan, out SpanGroup spanGroup) {
            spanGroup = null;
            if(SpanGroups == null)
                return false;
            foreach(SpanGroup group in SpanGroups) {
                foreach(Span span in group.Spans) {
                    if(!textSpan.Intersection(span).IsEmpty) {
                        spanGroup = group;
                        return true;
                    }
                }
            }
            return false;
        }
        public override void RenderFormattedSpan(ISpanDescriptor span, ILineDescriptor line, ref double x, double y) {
            SpanGroup spanGroup;
            if(NeedHighlight(span.Span, out spanGroup) && spanGroup.UseForeground) {
                IColorFormatMap colorMap = Document.Options.FormatMap;
                // Keeps the map's default background and takes only the foreground from the group
                // key's text run.
                span.Object.TextRunProperties = new TextRun(colorMap.DefaultBackground, colorMap.GetTextRun(spanGroup.Key).Foreground, 1d, 1d);
            }
            base.RenderFormattedSpan(span, line, ref x, y);
        }
    }
}
