// Stand-in for the code view's document (absent framework).
namespace DevExpress.Garsator.CodeView {
    public interface IDocument {
        FormattedLineCollection Lines { get; }
        IDocument InnerDocument { get; }
        IDocumentFormatter Formatter { get; }
        IDocumentOptions Options { get; }
        object Content { get; }
        Span Span { get; }
        void InvalidateFormat();
    }
}
