// Stand-in for the code view's plain document (absent framework).
namespace DevExpress.Garsator.CodeView.Documents {
    public class Document : IDocument {
        /// <summary>
        /// Stores none of its arguments, unlike the library; properties read null in this stub.
        /// </summary>
        public Document(object content, IDocumentOptions options, IDocumentFormatter formatter) { }
        public FormattedLineCollection Lines { get; }
        public IDocument InnerDocument { get; }
        public IDocumentFormatter Formatter { get; }
        public IDocumentOptions Options { get; }
        public object Content { get; }
        public Span Span { get; }
        public void InvalidateFormat() { }
    }
}
