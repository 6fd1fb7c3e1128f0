// Stand-in for the code view's document formatter (absent framework).
using System.Collections.Generic;
namespace DevExpress.Garsator.CodeView {
    public interface IDocumentFormatter {
        IDocument GetDocument(object content, IDocumentOptions options);
        IDocument GetDocument(IDocument document);
        IEnumerable<IFormattedLine> GetLines(IDocument document);
        IEnumerable<IFormattedSpan> GetSpans(IFormattedLine line);
        bool Supports(object content);
    }
}
