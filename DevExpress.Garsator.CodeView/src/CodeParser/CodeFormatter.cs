/*
 * Parsed tokens become highlighting data here, and the formatter chooses a language-specific
 * document. CodeExt adds binary search over a TokenCollection by text position, enumeration of an
 * inclusive index range as CategorizedToken, and conversion of tokens into CategorizedSpans. Those
 * spans are named through ClassifiedName, so they match the keys the color maps register.
 * CodeFormatter selects a C#, VB or JavaScript document from its Language string and gives it the
 * HighlightingSpans collection. Its other formatter members are unsupported and throw.
 */
#nullable disable
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using DevExpress.CodeParser;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.CodeView.Categorized;
using DevExpress.Garsator.CodeView.Highlighting;

namespace DevExpress.Garsator.CodeView.CodeParser {
    static class CodeExt {
        /// <summary>
        /// Lazy and inclusive of end, so start 2 and end 4 yield three tokens. Each cast runs
        /// during iteration and throws there if a token is not a CategorizedToken.
        /// </summary>
        public static IEnumerable<CategorizedToken> Enumerate(this TokenCollection tokens, int start, int end) {
            for(int i = start; i <= end; i++)
                yield return (CategorizedToken)tokens[i];
        }
        /// <summary>
        /// Binary search where the comparer returns a negative value when the target lies before
        /// the token, a positive value when it lies after, and zero on a match. An invalid range
        /// returns -1.
        /// </summary>
        public static int GetIndexFast(this TokenCollection tokens, Func<Token, int> comparer, int start, int end) {
            if(start < 0 || end < 0 || start > end) return -1;
            while(true) {
                // Once the range shrinks to one element or fewer, start is returned without being
                // compared, so a miss gives a neighboring index rather than -1. With ranges
                // [0,5],[5,10],[10,15],[15,20], position 12 goes mid 1 to start 2, then mid 2
                // matches and returns 2.
                if(end < 0 || start >= end) return start;
                // Guards a caller-supplied start beyond the collection by returning end.
                if(start >= tokens.Count) return end;
                int mid = start + (end - start) / 2;
                // Happens only when a caller passes an end past the collection; it reports no
                // result.
                if(mid >= tokens.Count) return -1;
                int compareResult = comparer(tokens[mid]);
                if(compareResult == 0)
                    return mid;
                if(compareResult < 0)
                    end = mid - 1;
                else
                    start = mid + 1;
            }
        }
        /// <summary>
        /// On an empty collection end is -1, so the first guard returns -1.
        /// </summary>
        public static int GetIndexFast(this TokenCollection tokens, Func<Token, int> comparer) => tokens.GetIndexFast(comparer, 0, tokens.Count - 1);
        public static int GetIndexAt(this TokenCollection tokens, int position) => tokens.GetIndexAt(position, 0, tokens.Count - 1);
        public static int GetIndexAt(this TokenCollection tokens, int position, int start) => tokens.GetIndexAt(position, start, tokens.Count - 1);
        /// <summary>
        /// Both token bounds count as inside. A position equal to one token's end and the next
        /// token's start matches whichever of the two the search probes first.
        /// </summary>
        public static int GetIndexAt(this TokenCollection tokens, int position, int start, int end) {
            return tokens.GetIndexFast(t => {
                if(t.StartPosition > position) return -1;  //above
                if(t.EndPosition < position) return 1;  //below
                return 0;
            }, start, end);
        }
        public static Span GetSpan(this Token token) => Span.FromBounds(token.StartPosition, token.EndPosition);
        /// <summary>
        /// Linear scan that returns the first token whose span overlaps the given span, or null if
        /// none does.
        /// </summary>
        public static CategorizedToken GetIntersectedToken(this IEnumerable<CategorizedToken> tokens, Span span) {
            foreach(var t in tokens)
                if(!t.GetSpan().Intersection(span).IsEmpty)
                    return t;
            return null;
        }
        public static CategorizedSpan ToCategorizedSpan(this CategorizedToken token) => new CategorizedSpan(token.GetSpan(), token.Category.ClassifiedName());
        public static IEnumerable<CategorizedSpan> ToCategorizedSpans(this IEnumerable<CategorizedToken> tokens) {
            foreach(var token in tokens)
                yield return token.ToCategorizedSpan();
        }
        /// <summary>
        /// Only four parser categories get a name. Every other category returns the empty string,
        /// which both palettes register as the default text color.
        /// </summary>
        public static string ClassifiedName(this TokenCategory category) {
            switch(category) {
                case TokenCategory.Keyword:
                    return ClassificationTypeNames.Keyword;
                case TokenCategory.PreprocessorKeyword:
                    return ClassificationTypeNames.PreprocessorKeyword;
                case TokenCategory.String:
                    return ClassificationTypeNames.StringLiteral;
                case TokenCategory.Comment:
                    return ClassificationTypeNames.Comment;
                default:
                    return string.Empty;
            }
        }
    }

    public class CodeFormatter : IDocumentFormatter {
        public ObservableCollection<SpanGroup> HighlightingSpans { get; set; }
        public string Language { get; set; }
        public IDocument GetDocument(IDocument document) {
            // The match is exact and case-sensitive. Any other value, null included, returns the
            // input document unchanged and leaves it without highlighting spans.
            switch(Language) {
                case "C#":
                    return new CSharpDocument(document, this) { SpanGroups = HighlightingSpans };
                case "VB":
                    return new VisualBasicDocument(document, this) { SpanGroups = HighlightingSpans };
                case "JS":
                    return new JavaScriptDocument(document, this) { SpanGroups = HighlightingSpans };
                default:
                    return document;
            }
        }
        /// <summary>
        /// This formatter only wraps documents through GetDocument(IDocument); the content-based
        /// and line/span members are not supported.
        /// </summary>
        public IDocument GetDocument(object content, IDocumentOptions options) => throw new NotSupportedException();
        public IEnumerable<IFormattedLine> GetLines(IDocument document) => throw new NotSupportedException();
        public IEnumerable<IFormattedSpan> GetSpans(IFormattedLine line) => throw new NotSupportedException();
        /// <summary>
        /// Null content is accepted along with strings.
        /// </summary>
        public bool Supports(object content) => content == null || content is string;
    }
}
