// Stand-in for the code view's Visual Basic document, built from the part's CodeFormatter (absent framework).
using System.Collections.ObjectModel;
using DevExpress.Garsator.CodeView.Highlighting;
namespace DevExpress.Garsator.CodeView.CodeParser {
    public class VisualBasicDocument : IDocument {
        public VisualBasicDocument(IDocument document, CodeFormatter formatter) { }
        public ObservableCollection<SpanGroup> SpanGroups { get; set; }
        public FormattedLineCollection Lines { get; }
        public IDocument InnerDocument { get; }
        public IDocumentFormatter Formatter { get; }
        public IDocumentOptions Options { get; }
        public object Content { get; }
        public Span Span { get; }
        public void InvalidateFormat() { }
    }
}
