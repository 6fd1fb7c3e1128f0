/*
 * Turns any document content into lines, and each line into spans. GetDocument wraps content in a
 * Document bound to this formatter. GetLines splits the content's text into FormattedTextLine
 * objects that point into the shared source string. A line calls back into GetSpans to cut its
 * text into tab, return and plain text spans. Both are iterators, so lines and spans are built
 * lazily, as the caller enumerates them.
 */
namespace DevExpress.Garsator.CodeView.Formatters {
    using DevExpress.Garsator.CodeView.Documents;
    using System.Collections.Generic;
    public sealed class DefaultFormatter : IDocumentFormatter {
        public IDocument GetDocument(object content, IDocumentOptions options) {
            return new Document(content, options, this);
        }
        public IDocument GetDocument(IDocument document) {
            return document;
        }
        public IEnumerable<IFormattedLine> GetLines(IDocument document) {
            // Null content still yields one empty line, so the document never has zero lines.
            if(document.Content == null) {
                yield return new FormattedTextLine(document);
                yield break;
            }
            string sourceText = document.Content as string;
            // Content that is not a string is formatted through its ToString result.
            if(sourceText == null)
                sourceText = document.Content.ToString();

            IEnumerable<SpanWithTab> enumerateLines = sourceText.SplitLines();
            // Starts true, so text that yields no split lines still gets one empty line. After the
            // loop it records whether the last line ended with a line break; if it did, an extra
            // empty final line is produced.
            bool enterLastLine = true;
            foreach(var textSpan in enumerateLines) {
                yield return new FormattedTextLine(textSpan.Span, sourceText, textSpan.HasTabs, document);
                enterLastLine = sourceText.EndsWithEOL(textSpan.Span);
            }
            if(enterLastLine)
                yield return new FormattedTextLine(document);
        }
        public IEnumerable<IFormattedSpan> GetSpans(IFormattedLine line) {
            FormattedTextLine formattedLine = (FormattedTextLine)line;
            // Running column within the line, with tabs counted at their expanded width rather
            // than as one character. It is passed to each tab span so its replacement spaces
            // depend on where the tab starts.
            int tabOffset = 0;
            foreach(string t in formattedLine.Text.GetTokens()) {
                if(t.IsTab()) {
                    FormattedTabSpan span = new FormattedTabSpan(t, tabOffset, formattedLine.Options);
                    tabOffset += span.UntabifiedText.Length;
                    yield return span;
                    continue;
                }
                if(t.IsReturn()) {
                    tabOffset += t.Length;
                    yield return new FormattedReturnSpan(t, formattedLine.Options);
                    continue;
                }
                tabOffset += t.Length;
                yield return new FormattedTextSpan(t, formattedLine.Options);
            }
        }
        /// <summary>
        /// Accepts every kind of content.
        /// </summary>
        public bool Supports(object content) {
            return true;
        }
    }
}
