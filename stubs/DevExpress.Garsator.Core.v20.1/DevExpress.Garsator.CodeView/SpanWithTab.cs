// Stand-in for the code view's line span with a tab flag (absent framework).
namespace DevExpress.Garsator.CodeView {
    public struct SpanWithTab {
        public SpanWithTab(int start, int length, bool hasTabs) { }
        public static SpanWithTab Empty { get; }
        public Span Span { get; }
        public bool HasTabs { get; }
    }
}
