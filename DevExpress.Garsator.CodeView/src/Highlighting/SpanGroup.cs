/*
 * Groups spans that share a format-map key and a highlighting kind; by default the kind is
 * background and foreground recoloring is on.
 */
namespace DevExpress.Garsator.CodeView.Highlighting {
    using System.Collections.Generic;
    public class SpanGroup {
        class SpanComparer : IComparer<Span> {
            public int Compare(Span x, Span y) {
                return x.CompareTo(y);
            }
        }
        SortedSet<Span> sortedSpans;
        public SpanGroup(object key, IEnumerable<Span> spans) : this(key, spans, HighlightingKind.Background) { }
        public SpanGroup(object key, IEnumerable<Span> spans, HighlightingKind highlightingKind) {
            Key = key;
            // SortedSet keeps spans ordered by Span.CompareTo and stores spans that compare equal
            // only once.
            sortedSpans = new SortedSet<Span>(spans, new SpanComparer());
            HighlightingKind = highlightingKind;
            UseForeground = true;
        }
        public bool UseForeground { get; set; }
        public object Key { get; private set; }
        /// <summary>
        /// Returns the live sorted set, so spans added through it are kept sorted too.
        /// </summary>
        public ICollection<Span> Spans { get { return sortedSpans; } }
        public HighlightingKind HighlightingKind { get; private set; }
    }
}
