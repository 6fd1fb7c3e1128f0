/*
 * Extension helpers over the formatted-document model. They rebuild plain text from lines and
 * spans, do Span arithmetic, split raw text into lines and tokens, convert between character
 * offsets and view coordinates, and move a caret by character or by token across span and line
 * boundaries. Offset lookups go through GetValidDescriptors, which finds the line and span
 * descriptors covering an offset. GetPoint and the next/previous position and token helpers build
 * on it, and use GetNextSpan/GetPrevSpan to step into neighbouring lines. The merge helpers and
 * AddSpan call Invalidate on the line after changing its span list, and a few WPF helpers measure
 * text, build frozen brushes and read font names.
 */
using DevExpress.Garsator.CodeView.ColorMaps;
using DevExpress.Garsator.CodeView.Formatters;
using DevExpress.Garsator.CodeView.View;
using DevExpress.Garsator.CodeView.ViewModel;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Media;
using System;
using System.Threading;
using System.Windows.Controls;

namespace DevExpress.Garsator.CodeView {
    public static class Extensions {
        /// <summary>
        /// Many helpers below dereference document.Lines without a null check, so this tells
        /// callers whether those helpers can be used yet.
        /// </summary>
        public static bool CheckLinesInitialized(this IDocument document) {
            return document.Lines != null;
        }
        /// <summary>
        /// Whole-document text, built from every line including its line-break span, so the result
        /// keeps the original line breaks.
        /// </summary>
        public static string GetText(this IDocument document, CancellationToken token = default(CancellationToken)) {
            return GetText(document.Lines, token);
        }
        public static string GetText(this IDocument document, Span span, CancellationToken token = default(CancellationToken)) {
            return GetText(document.Lines, span, token);
        }
        /// <summary>
        /// Cancellation is checked once per line here and again per span inside BuildText, so a
        /// long line can still be interrupted.
        /// </summary>
        public static string GetText(this FormattedLineCollection lines, CancellationToken token = default(CancellationToken)) {
            var sb = new StringBuilder();
            foreach(var l in lines) {
                token.ThrowIfCancellationRequested();
                l.BuildText(sb, token);
            }
            return sb.ToString();
        }
        /// <summary>
        /// Copies only the text inside span: each valid line span is clipped against the request.
        /// Example: lines at [0,5) and [5,10) with request (3,4) give [3,5) from the first line and
        /// [5,7) from the second.
        /// </summary>
        public static string GetText(this FormattedLineCollection lines, Span span, CancellationToken token = default(CancellationToken)) {
            var sb = new StringBuilder();
            foreach(var l in lines.ValidDescriptors()) {
                token.ThrowIfCancellationRequested();
                var ls = l.Span;
                var i = ls.Intersection(span);
                if(!i.IsEmpty) {
                    l.BuildText(i, sb, token);
                }
                else if(span.End <= ls.Start)
                    break;
            }
            return sb.ToString();
        }
        /// <summary>
        /// Concatenates span texts in order, with no separators.
        /// </summary>
        public static string GetText(this IEnumerable<IFormattedSpan> spans) {
            var sb = new StringBuilder();
            foreach(var i in spans) {
                sb.Append(i.Text);
            }
            return sb.ToString();
        }
        /// <summary>
        /// Works like the collection overload but per formatted span: each span is clipped to the
        /// request, and the scan stops at the first span lying wholly after it.
        /// </summary>
        public static void BuildText(this ILineDescriptor line, Span span, StringBuilder sb, CancellationToken token = default(CancellationToken)) {
            foreach(var s in line.FormattedSpans.ValidDescriptors()) {
                token.ThrowIfCancellationRequested();
                var ss = s.Span;
                var i = ss.Intersection(span);
                if(!i.IsEmpty) {
                    // i.Start - ss.Start turns the absolute overlap start into an index inside
                    // this span's text. Example: a span at 10 with text "return" and overlap
                    // [12,15) gives Substring(2,3) = "tur".
                    var t = s.Text.Substring(i.Start - ss.Start, i.Length);
                    sb.Append(t);
                }
                else if(span.End <= ss.Start)
                    break;
            }
        }
        /// <summary>
        /// Uses the descriptor's underlying line object, so the whole line text is returned
        /// regardless of any span.
        /// </summary>
        public static string GetText(this ILineDescriptor line) {
            return line.Object.GetText();
        }
        public static string GetText(this IFormattedLine line) {
            var sb = new StringBuilder();
            line.BuildText(sb);
            return sb.ToString();
        }
        /// <summary>
        /// Appends every span, including a trailing return span, with one cancellation check per
        /// span.
        /// </summary>
        public static void BuildText(this IFormattedLine line, StringBuilder sb, CancellationToken token = default(CancellationToken)) {
            foreach(var s in line.FormattedSpans) {
                token.ThrowIfCancellationRequested();
                sb.Append(s.Text);
            }
        }
        /// <summary>
        /// Covers the range from the collection's SpanStart to the end of the last valid line, and
        /// is Span.Empty when there are no lines. GetNextPosition and the related helpers use it as
        /// the clamp range.
        /// </summary>
        public static Span GetSpan(this FormattedLineCollection lines) {
            if(lines.Count == 0) return Span.Empty;
            var lnd = lines.GetLastValidDescriptor();
            return new Span(lines.SpanStart, lnd.Span.End - lines.SpanStart);
        }
        /// <summary>
        /// Subtracts the trailing return span's length when there is one. Example: line span (0,7)
        /// ending in a two-character "\r\n" span gives (0,5).
        /// </summary>
        public static Span GetSpanWithoutEOL(this ILineDescriptor line) {
            var r = line.FormattedSpans.Last();
            var s = line.Span;
            return r is FormattedReturnSpan ? new Span(s.Start, s.Length - r.Length) : s;
        }
        /// <summary>
        /// A null span also counts as empty.
        /// </summary>
        public static bool IsEmpty(this IFormattedSpan span) { 
            return span == null || string.IsNullOrEmpty(span.Text);
        }
        /// <summary>
        /// String IsWhitespace excludes line-break sequences, so a return span never counts as
        /// whitespace here. Token navigation relies on this to stop at line ends.
        /// </summary>
        public static bool IsWhitespace(this IFormattedSpan span) {
            return span != null && span.Text.IsWhitespace();
        }
        public static bool IsWhitespace(this ISpanDescriptor span) {
            return span != null && span.Object.IsWhitespace();
        }
        /// <summary>
        /// Empty means exactly one span whose text is empty or null. A line with zero spans or
        /// several empty spans does not match.
        /// </summary>
        public static bool IsEmpty(this IFormattedLine line) {
            return line.FormattedSpans.Count == 1 && line.FormattedSpans.First().IsEmpty();
        }
        /// <summary>
        /// A document is empty when it has no lines at all, or a single empty line.
        /// </summary>
        public static bool IsEmpty(this IDocument document) {
            var lc = document.Lines;
            if(lc.Count == 0) return true;
            return lc.Count == 1 && lc.First().IsEmpty();
        }
        /// <summary>
        /// Linear scan that returns the index of the first line with the greatest Object.Length.
        /// Because the comparison is strict, an earlier line wins a tie. It returns -1 when there
        /// are no lines, and holds SyncObject so the descriptor list does not change during the
        /// scan.
        /// </summary>
        public static int FindMaxLengthIndex(this FormattedLineCollection lines) {
            lock(lines.SyncObject) {
                if(lines == null || lines.Count == 0)
                    return -1;
                Int32 maxIndex = 0;
                var list = lines.descriptors;
                Int32 maxLength = list[0].Object.Length;
                for(int i = 1; i < lines.Count; i++) {
                    var ld = list[i];
                    if(maxLength < ld.Object.Length) {
                        maxIndex = i;
                        maxLength = ld.Object.Length;
                    }
                }
                return maxIndex;
            }
        }
        /// <summary>
        /// Returns the index of the first '\r' or '\n' at or after start and reports the break
        /// sequence. "\r\n" and "\n\r" count as one two-character break, while a doubled "\r\r" or
        /// "\n\n" yields only one character, so each becomes its own break. Example: "a\tb\r\nc"
        /// from 0 returns 3 with "\r\n" and hasTabs true. It returns -1 with a null break for null,
        /// empty or break-free text.
        /// </summary>
        public static int GetLineBreakPos(this string text, int start, out string linebreak, out bool hasTabs) {
            linebreak = null;
            hasTabs = false;
            if(string.IsNullOrEmpty(text))
                return -1;
            for(int i = start; i < text.Length; i++) {
                var ch = text[i];
                bool isR = (ch == '\r');
                bool isN = (ch == '\n');
                // Only characters scanned before the break is returned are seen, so hasTabs
                // reports tabs in this line alone.
                hasTabs = hasTabs || ch == '\t';
                if(isR || isN) {
                    int next = i + 1;
                    bool nextIsR = next < text.Length && text[next] == '\r';
                    bool nextIsN = next < text.Length && text[next] == '\n';
                    if(isR) {
                        linebreak = "\r";
                        if(nextIsR)
                            linebreak = "\r";
                        if(nextIsN)
                            linebreak = "\r\n";
                        return i;
                    }
                    if(isN) {
                        linebreak = "\n";
                        if(nextIsR)
                            linebreak = "\n\r";
                        if(nextIsN)
                            linebreak = "\n";
                        return i;
                    }
                }
            }
            return -1;
        }
        /// <summary>
        /// Yields one SpanWithTab per line, each including its own line break. A last line without
        /// a break runs to the end of the text. Example: "ab\r\ncd" gives (0,4) and (4,2). "ab\n"
        /// gives just (0,3), because the loop ends when prevStart reaches Length, so no trailing
        /// empty line is produced. Null yields nothing, and empty text yields one
        /// SpanWithTab.Empty.
        /// </summary>
        public static IEnumerable<SpanWithTab> SplitLines(this string text) {
            if(text == null)
                yield break;
            if(string.IsNullOrEmpty(text)) {
                yield return SpanWithTab.Empty;
                yield break;
            }
            int prevStart = 0;
            int prevPos = -1;
            int pos = -1;
            string prevNewLine = null;
            while(prevStart < text.Length) {
                prevPos = pos;
                pos = text.GetLineBreakPos(prevStart, out prevNewLine, out var hasTabs);
                // pos == -1 means the rest of the text is the final line. The prevPos == pos test
                // ends the loop if the same break is found twice, so the loop cannot repeat
                // without progress.
                if(prevPos == pos || pos == -1) {
                    yield return new SpanWithTab(prevStart, text.Length - prevStart, hasTabs);
                    yield break;
                }
                yield return new SpanWithTab(prevStart, pos + prevNewLine.Length - prevStart, hasTabs);
                // The next line starts after the whole break sequence, so "\r\n" advances by two
                // characters.
                prevStart = pos + prevNewLine.Length;
                prevNewLine = null;
            }
        }
        /// <summary>
        /// Splits a line into runs of non-delimiter characters and one-character delimiter tokens.
        /// At the first '\r' or '\n', everything from there to the end is yielded as one token and
        /// scanning stops. Example: "a+bc\r\n" gives "a", "+", "bc", "\r\n". Null or empty input
        /// yields a single empty string.
        /// </summary>
        public static IEnumerable<string> GetTokens(this string line) {
            if(string.IsNullOrEmpty(line)) {
                yield return string.Empty;
                yield break;
            }
            var delimiters = " \r\n\t~`@#$%^&*()+-=<>{}[]\\|/!'\"№;:?().,";
            var sb = new StringBuilder();
            for(int I = 0; I < line.Length; I++) {
                char tk = line[I];
                if(delimiters.IndexOf(tk) >= 0) {
                    // A pending word is flushed before the delimiter, so tokens come out in text
                    // order.
                    if(sb.Length > 0) {
                        yield return sb.ToString();
                        sb.Clear();
                    }
                    if(tk == '\r' || tk == '\n') {
                        yield return line.Substring(I);
                        break;
                    }
                    yield return new string(tk, 1);
                    continue;
                }
                sb.Append(tk);
            }
            if(sb.Length > 0) {
                yield return sb.ToString();
            }
        }
        public static bool IsTab(this string text) {
            return (text == "\t");
        }
        /// <summary>
        /// Exact match against the four break sequences that GetLineBreakPos can report.
        /// </summary>
        public static bool IsReturn(this string text) {
            return text == "\r" || text == "\n" || text == "\r\n" || text == "\n\r";
        }
        /// <summary>
        /// Spaces and tabs count. An empty string also counts, since IsNullOrWhiteSpace is true for
        /// it. Break sequences are excluded.
        /// </summary>
        public static bool IsWhitespace(this string text) {
            return !text.IsReturn() && string.IsNullOrWhiteSpace(text);
        }
        public static bool EndsWithEOL(this string text) {
            return text.EndsWith("\r") || text.EndsWith("\n") || text.EndsWith("\r\n") || text.EndsWith("\n\r");
        }
        /// <summary>
        /// Looks only at the last one or two characters of span within text. Example: "ab\r\n" with
        /// span (0,4) checks Substring(2,2) = "\r\n", which gives true. An empty span gives false.
        /// </summary>
        public static bool EndsWithEOL(this string text, Span span) {
            if(span.IsEmpty)
                return false;
            var count = span.Length > 2 ? 2 : span.Length;
            var eol = text.Substring(span.End - count, count);
            return eol.EndsWithEOL();
        }
        /// <summary>
        /// Makes CR, LF and tab visible as the two-character escapes \r, \n and \t. Example:
        /// "a&lt;TAB&gt;b" becomes a, backslash, t, b. All other characters are copied as they are.
        /// </summary>
        public static string SpecChars(this string str) {
            var sb = new StringBuilder();
            foreach (char ch in str) {
                if (ch == '\r')
                    sb.Append("\\r");
                else if (ch == '\n')
                    sb.Append("\\n");
                else if (ch == '\t')
                    sb.Append("\\t");
                else
                    sb.Append(ch);
            }
            return sb.ToString();
        }
        public static string Substring(this string str, Span span) {
            return str.Substring(span.Start, span.Length);
        }
        public static IEnumerable<string> Substring(this string str, IEnumerable<Span> spans) {
            foreach(var s in spans) {
                yield return str.Substring(s);
            }
        }
        /// <summary>
        /// Measures with WPF FormattedText laid out left to right in the current culture. The brush
        /// has no effect on the size.
        /// </summary>
        public static Size MeasureString(this string str, Typeface typeFace, double size, TextFormattingMode formattingMode) {
            var formattedText = new FormattedText(str, System.Globalization.CultureInfo.CurrentCulture, FlowDirection.LeftToRight, typeFace, size, Brushes.Black, null, formattingMode);
            return new Size(formattedText.Width, formattedText.Height);
        }
        /// <summary>
        /// Compares the widths of "Hi" and "HH" at size 10. A narrow 'i' matches the width of 'H'
        /// only in a fixed-pitch face. The widths are compared as exact doubles.
        /// </summary>
        public static bool IsMonoSpace(this Typeface typeFace, TextFormattingMode formattingMode) {
            var formattedText = new FormattedText("Hi", System.Globalization.CultureInfo.CurrentCulture, FlowDirection.LeftToRight, typeFace, 10, Brushes.Black, null, formattingMode);
            var formattedText1 = new FormattedText("HH", System.Globalization.CultureInfo.CurrentCulture, FlowDirection.LeftToRight, typeFace, 10, Brushes.Black, null, formattingMode);
            return formattedText.Width == formattedText1.Width;
        }
        public static Span WithOffset(this Span s, int offset) {
            return new Span(s.Start + offset, s.Length);
        }
        /// <summary>
        /// Overlap of two half-open ranges. Ranges that only touch give a zero-length span at the
        /// shared edge rather than Span.Empty. Example: (0,5) and (5,3) give Span(5,0). Disjoint
        /// ranges give Span.Empty.
        /// </summary>
        public static Span Intersection(this Span line, Span span) {
            var start = Math.Max(line.Start, span.Start);
            var end = Math.Min(line.Start + line.Length, span.Start + span.Length);
            var length = end - start;
            if(length < 0) return Span.Empty;
            return new Span(start, length);
        }
        /// <summary>
        /// Inclusive at both ends, so an offset equal to End, such as a caret after the last
        /// character, is contained.
        /// </summary>
        public static bool Contains(this Span span, int pos) {
            return (span.Start <= pos && span.End >= pos);
        }
        /// <summary>
        /// A non-empty other must overlap span and also lie wholly inside it. A zero-length other
        /// only needs its start within [Start, End]. Example: span (2,5) contains (4,0) and (7,0),
        /// because nleft 5 and nleft1 0 are both non-negative.
        /// </summary>
        public static bool Contains(this Span span, Span other) {
            if(other.Length > 0) {
                if(span.Start >= other.End || span.End <= other.Start)
                    return false;
            }
            var nleft = other.Start - span.Start;
            var nleft1 = span.End - other.End;
            return (nleft >= 0 && nleft1 >= 0);
        }
        /// <summary>
        /// A null sequence contains nothing. Otherwise this is true if any single span holds the
        /// whole of span.
        /// </summary>
        public static bool ContainsSpan(this IEnumerable<Span> spans, Span span) {
            if(spans == null)
                return false;
            foreach(var s in spans) {
                if(Contains(s, span))
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Clamps pos into [Start, End]. Example: (3,4) maps 1 to 3 and 9 to 7.
        /// </summary>
        public static int GetCloserPositionInSpan(this Span span, int pos) {
            if(pos < span.Start)
                return span.Start;
            return pos > span.End ? span.End : pos;
        }
        /// <summary>
        /// Uses integer division. Example: (3,5) gives 3 + 2 = 5.
        /// </summary>
        public static int Middle(this Span span) {
            return span.Start + span.Length / 2;
        }
        /// <summary>
        /// Follows the decorator chain until it reaches an instance of T. Returns null when it
        /// reaches a painter that is neither T nor a decorator.
        /// </summary>
        public static T GetDecorated<T>(this IDocumentPainter painter) where T : class, IDocumentPainter {
            if(painter is T) return (T)painter;
            var d = painter as IDocumentPainterDecorator;
            if(d == null) return null;
            return d.DecoratedPainter.GetDecorated<T>();
        }
        /// <summary>
        /// With checkTheming set, it first finds any IThemingFormatMap in the chain and searches
        /// that theme's CurrentMap, so a match there wins over the chain it decorates. Recursive
        /// calls pass false, so the theming detour happens only at the top level. A map that is
        /// neither T nor a decorator gives null before any theming lookup.
        /// </summary>
        public static T GetDecorated<T>(this IColorFormatMap map, bool checkTheming = true) where T : class, IColorFormatMap {
            if(map is T) return (T)map;
            var d = map as IColorFormatMapDecorator;
            if(d == null) return null;
            if(checkTheming) {
                var t = map.GetDecorated<IThemingFormatMap>(false);
                if(t != null) {
                    var c = t.CurrentMap.GetDecorated<T>(false);
                    if(c != null) return c;
                }
            }
            return d.DecoratedMap.GetDecorated<T>(false);
        }
        /// <summary>
        /// Same chain walk as the painter overload, following DecoratedModel.
        /// </summary>
        public static T GetDecorated<T>(this IDocumentViewModel model) where T : class, IDocumentViewModel {
            if(model is T) return (T)model;
            var d = model as IDocumentViewModelDecorator;
            if(d == null) return null;
            return d.DecoratedModel.GetDecorated<T>();
        }
        /// <summary>
        /// Follows InnerDocument links down until it finds a T. Returns null on a null document or
        /// at the end of the chain.
        /// </summary>
        public static T GetInnerDocument<T>(this IDocument document) where T : class, IDocument {
            if(document == null) return null;
            if(document is T) return (T)document;
            if(document.InnerDocument == null)
                return null;
            return document.InnerDocument.GetInnerDocument<T>();
        }
        /// <summary>
        /// value is default(T) whenever false is returned.
        /// </summary>
        public static bool TryGetValue<T>(this T? v, out T value) where T : struct {
            value = default(T);
            if(!v.HasValue || !v.HasValue)
                return false;
            value = v.Value;
            return true;
        }
        /// <summary>
        /// Wraps one item as a sequence, for APIs that take IEnumerable, as AddLineBreak does.
        /// </summary>
        public static IEnumerable<T> Enumerate<T>(this T item) {
            yield return item;
        }
        /// <summary>
        /// Runs from start through the last element inclusive. An out-of-range index fails in the
        /// list indexer.
        /// </summary>
        public static IEnumerable<T> Enumerate<T>(this IList<T> list, Int32 start) {
            return list.Enumerate(start, list.Count - 1);
        }
        /// <summary>
        /// end is inclusive.
        /// </summary>
        public static IEnumerable<T> Enumerate<T>(this IList<T> list, Int32 start, Int32 end) {
            for(int i = start; i <= end; i++)
                yield return list[i];
        }
        /// <summary>
        /// Zero-based index of the first match, or -1 when nothing matches.
        /// </summary>
        public static Int32 IndexOf<T>(this IEnumerable<T> list, Predicate<T> predicate) {
            Int32 i = 0;
            foreach(var item in list) {
                if(predicate(item)) return i;
                i++;
            }
            return -1;
        }
        /// <summary>
        /// Passes Count - 1 as the inclusive end, so everything from start to the last element is
        /// removed.
        /// </summary>
        public static void RemoveRange<T>(this IList<T> list, int start) {
            list.RemoveRange(start, list.Count - 1);
        }
        /// <summary>
        /// Removes from end down to start, so indices still to be visited are not shifted by
        /// earlier removals.
        /// </summary>
        public static void RemoveRange<T>(this IList<T> list, int start, int end) {
            for(int i = end; i >= start; i--)
                list.RemoveAt(i);
        }
        /// <summary>
        /// Inserts each item at the same index in reverse order, which leaves them in their
        /// original order. Example: [x] with a, b at 0 inserts b and then a, giving [a, b, x].
        /// </summary>
        public static void InsertRange<T>(this IList<T> list, int index, IEnumerable<T> items) {
            foreach(var i in items.Reverse()) {
                list.Insert(index, i);
            }
        }
        public static void AddRange<T>(this IList<T> list, IEnumerable<T> items) {
            foreach(var i in items) {
                list.Add(i);
            }
        }
        /// <summary>
        /// Only a SolidColorBrush has a single color. Gradient and other brushes fall back to
        /// defaultColor.
        /// </summary>
        public static Color TryGetColor(this Brush brush, Color defaultColor) {
            if(brush is SolidColorBrush)
                return ((SolidColorBrush)brush).Color;
            return defaultColor;
        }
        /// <summary>
        /// A frozen brush cannot be changed afterwards, and WPF lets it be used from any thread.
        /// </summary>
        public static Brush CreateFrozenBrush(this Color color, double opacity = 1) {
            var brush = new SolidColorBrush(color) { Opacity = opacity };
            brush.Freeze();
            return brush;
        }
        /// <summary>
        /// Falls back to the first localized family name when Source is null.
        /// </summary>
        public static string GetFontName(this System.Windows.Media.FontFamily family) {
            return (family.Source ?? family.FamilyNames.First().Value);
        }

        public static string GetFontName(this Typeface typeface) {
            return typeface.FontFamily.GetFontName();
        }
        public static string GetFontName(this Control control) {
            return control.FontFamily.GetFontName();
        }
        /// <summary>
        /// SmartAndAdjusting pads to the next tab stop. Example: TabSize 4 at offset 5 gives 4 - 1
        /// = 3 spaces, and at offset 8 gives a full 4. Floating always gives TabSize spaces, and
        /// any other mode throws.
        /// </summary>
        public static string GetSpacesForSingleTab(this IDocumentOptions options, Int32 offset) {
            switch(options.TabMode) {
                case TabMode.SmartAndAdjusting:
                    return new string(' ', options.TabSize - offset % options.TabSize);
                case TabMode.Floating:
                    return new string(' ', options.TabSize);
                default:
                    throw new Exception();
            }
        }
        public static int GetIndexAt(this FormattedLineCollection lines, double vPosition) {
            return lines.GetIndexAt(vPosition, 0, lines.Count - 1);
        }
        /// <summary>
        /// The comparer returns -1 when the line lies below the point (Top &gt; y), 1 when it lies
        /// above, and 0 when y falls in [Top, Bottom], with both edges inclusive.
        /// </summary>
        public static int GetIndexAt(this FormattedLineCollection lines, double vPosition, int start, int end) {
            return lines.GetIndexFast(d => {
                var ld = (ILineDescriptor)d;
                if(ld.Top > vPosition)
                    return -1;
                else if(ld.Bottom < vPosition)
                    return 1;
                return 0;
            }, start, end);
        }
        public static int GetIndexAt(this FormattedSpanCollection spans, double hPosition) {
            return spans.GetIndexAt(hPosition, 0, spans.Count - 1);
        }
        /// <summary>
        /// Horizontal counterpart of the line search, comparing hPosition against each span's Left
        /// and Right.
        /// </summary>
        public static int GetIndexAt(this FormattedSpanCollection spans, double hPosition, int start, int end) {
            return spans.GetIndexFast(d => {
                var ld = (ISpanDescriptor)d;
                if(ld.Left > hPosition)
                    return -1;
                else if(ld.Right < hPosition)
                    return 1;
                return 0;
            }, start, end);
        }
        /// <summary>
        /// Matches the item whose range covers position as [Start, End). The Start test comes
        /// first, so a zero-length item starting at position still matches. An offset equal to an
        /// item's End resolves to the following item.
        /// </summary>
        public static int GetIndexByPosition<T, TD>(this FormattedObjectCollection<T, TD> list, int position) where TD : IDescriptor<T> {
            return list.GetIndexFast(d => {
                if(d.Span.Start == position) return 0;
                if(d.Span.Start > position) return -1;
                if(d.Span.End <= position) return 1;
                return 0;
            });
        }
        /// <summary>
        /// Converts the absolute x into an offset from the span's left edge, then converts the
        /// resulting character offset back to an absolute one.
        /// </summary>
        public static int GetPosition(this ISpanDescriptor span, double hOffset) {
            return span.Span.Start + span.Object.GetPosition(hOffset - span.Left);
        }
        /// <summary>
        /// Finds the character offset for an x inside one span by repeated halving. Solid and
        /// one-character spans snap to the nearer edge, and a return span gives 0 so the caret
        /// lands before the break. Example: four characters, each 10 wide, at x 27: the left half
        /// is 20 wide, so the search goes to the right half at 7, then to its one-character left
        /// part, and since 7 ≥ 5 that gives 1. The result is 2 + 1 = 3.
        /// </summary>
        public static int GetPosition(this IFormattedSpan span, double hOffset) {
            if(span.IsSolid || span.Length == 1) {
                if(span is FormattedReturnSpan)
                    return 0;
                return hOffset < span.Width / 2 ? 0 : span.Length;
            }
            var half = span.Length / 2;
            var span1 = span.GetLeftPart(half);
            if(span1 != null && hOffset < span1.Width)
                return span1.GetPosition(hOffset);
            var span2 = span.GetRightPart(half);
            var hOffset2 = span1 != null ? hOffset - span1.Width : hOffset;
            if(span2 != null) {
                // An x past the right part's width clamps to that part's full length.
                var offset = hOffset2 < span2.Width ? span2.GetPosition(hOffset2) : span2.Length;
                return span1 != null ? span1.Length + offset : offset;
            }
            return 0;
        }
        /// <summary>
        /// Offsets 0 and Length need no measuring. Any other offset is the width of the left part
        /// that is position characters long.
        /// </summary>
        public static double GetHOffset(this IFormattedSpan span, int position) {
            if(position == 0)
                return 0;
            if(position == span.Length)
                return span.Width;
            var spanW = span.GetLeftPart(position);
            return spanW == null ? 0 : spanW.Width;
        }
        public static double GetHOffset(this ISpanDescriptor span, int position) {
            return span.Left + span.Object.GetHOffset(position - span.Span.Start);
        }
        /// <summary>
        /// Finds the line by y, then the span by x, then the character inside the span. Without
        /// strict, a failed line or span lookup gives 0. With strict, it gives -1, and so does a
        /// point outside the bounds of the line or span that was found.
        /// </summary>
        public static int GetPosition(this IDocument document, Point point, bool strict = false) {
            var index = document.Lines.GetIndexAt(point.Y);
            if(index < 0) {
                if(strict)
                    return -1;
                return 0;
            }
            var ld = document.Lines.GetValidDescriptor(index);
            if(strict) {
                if(ld.Top > point.Y || ld.Bottom < point.Y)
                    return -1;
            }
            var spanIndex = ld.FormattedSpans.GetIndexAt(point.X);
            if(spanIndex < 0) {
                if(strict)
                    return -1;
                return 0;
            }
            var sd = ld.FormattedSpans.GetValidDescriptor(spanIndex);
            if(strict) {
                if(sd.Left > point.X || sd.Right < point.X)
                    return -1;
            }
            return sd.GetPosition(point.X);
        }
        /// <summary>
        /// Maps the view point into document coordinates through the inverse of the painter's
        /// transform before the lookup.
        /// </summary>
        public static int GetPosition(this IDocumentView view, Point point, bool strict = false) {
            var inverse = view.Painter.Transform.Inverse;
            point = inverse.Transform(point);
            var position = view.Model.Document.GetPosition(point, strict);
            return position;
        }
        public static void GetValidDescriptors(this IDocument document, int position, out ILineDescriptor ld, out ISpanDescriptor sd) {
            document.Lines.GetValidDescriptors(position, out ld, out sd);
        }
        /// <summary>
        /// Both outputs are null when no line covers position. sd alone is null when the line has
        /// no matching span.
        /// </summary>
        public static void GetValidDescriptors(this FormattedLineCollection lines, int position, out ILineDescriptor ld, out ISpanDescriptor sd) {
            var index = lines.GetIndexByPosition(position);
            var spans = index < 0 ? null : lines[index].FormattedSpans;
            var spanIndex = spans == null ? -1 : spans.GetIndexByPosition(position);
            ld = index < 0 ? null : lines.GetValidDescriptor(index);
            sd = spanIndex < 0 ? null : spans.GetValidDescriptor(spanIndex);
        }
        public static Point GetPoint(this IDocumentView view, int position) {
            var d = view.Model.Document;
            if(d == null) return new Point(0, 0);
            return d.GetPoint(position);
        }
        public static Point GetPoint(this IDocument document, int position) {
            return document.Lines.GetPoint(position);
        }
        /// <summary>
        /// Top-left caret point for an offset, with y taken from the line's Top. When position sits
        /// at the found span's End, it moves to the start of the next span, which may be on the
        /// next line. If there is none, the right edge of the current span is used.
        /// </summary>
        public static Point GetPoint(this FormattedLineCollection lines, int position) {
            ILineDescriptor ld;
            ISpanDescriptor sd;
            lines.GetValidDescriptors(position, out ld, out sd);
            if(position == sd.Span.End) {
                ILineDescriptor ld1;
                var sd1 = lines.GetNextSpan(ld, sd, out ld1);
                if(sd1 != null) {
                    sd = sd1;
                    ld = ld1;
                }
            }
            return new Point(sd.GetHOffset(position), ld.Top);
        }
        /// <summary>
        /// Next span in the same line, else the first span of the next line, else null with line
        /// set to null. Relies on each descriptor's Index.
        /// </summary>
        public static ISpanDescriptor GetNextSpan(this FormattedLineCollection lines, ILineDescriptor currentLine, ISpanDescriptor currentSpan, out ILineDescriptor line) {
            if(currentSpan.Index + 1 < currentLine.Object.FormattedSpans.Count) {
                line = currentLine;
                return line.Object.FormattedSpans.GetValidDescriptor(currentSpan.Index + 1);
            }
            if(currentLine.Index + 1 < lines.Count) {
                line = lines.GetValidDescriptor(currentLine.Index + 1);
                var spans = line.FormattedSpans;
                return spans.GetValidDescriptor(0);
            }
            line = null;
            return null;
        }
        /// <summary>
        /// Previous span in the same line, else the last span of the previous line, else null with
        /// line set to null.
        /// </summary>
        public static ISpanDescriptor GetPrevSpan(this FormattedLineCollection lines, ILineDescriptor currentLine, ISpanDescriptor currentSpan, out ILineDescriptor line) {
            if(currentSpan.Index > 0) {
                line = currentLine;
                return line.Object.FormattedSpans.GetValidDescriptor(currentSpan.Index - 1);
            }
            if(currentLine.Index > 0) {
                line = lines.GetValidDescriptor(currentLine.Index - 1);
                var spans = line.FormattedSpans;
                return spans.GetValidDescriptor(spans.Count - 1);
            }
            line = null;
            return null;
        }
        public static int GetNextPosition(this IDocument document, int position) {
            return document.Lines.GetNextPosition(position);
        }
        /// <summary>
        /// Clamps at the document end. A solid span is stepped over as a whole. Example: offset 10
        /// at the start of a solid span of length 4 gives 14, while a normal span advances by 1.
        /// </summary>
        public static int GetNextPosition(this FormattedLineCollection lines, int position) {
            var span = lines.GetSpan();
            if(position >= span.End)
                return span.End;
            ILineDescriptor ld;
            ISpanDescriptor sd;
            lines.GetValidDescriptors(position, out ld, out sd);
            // At a span's End, the step size comes from the following span.
            if(position == sd.Span.End) {
                var sd1 = lines.GetNextSpan(ld, sd, out ld);
                if(sd1 == null) return position;
                sd = sd1;
            }
            return position + (sd.Object.IsSolid ? sd.Span.Length : 1);
        }
        public static int GetPrevPosition(this IDocument document, int position) {
            return document.Lines.GetPrevPosition(position);
        }
        /// <summary>
        /// Mirror of GetNextPosition. At a span's Start, the previous span decides whether the step
        /// is 1 or that span's whole length.
        /// </summary>
        public static int GetPrevPosition(this FormattedLineCollection lines, int position) {
            var span = lines.GetSpan();
            if(position <= span.Start)
                return span.Start;
            ILineDescriptor ld;
            ISpanDescriptor sd;
            lines.GetValidDescriptors(position, out ld, out sd);
            if(position == sd.Span.Start) {
                var sd1 = lines.GetPrevSpan(ld, sd, out ld);
                if(sd1 == null) return position;
                sd = sd1;
            }
            return position - (sd.Object.IsSolid ? sd.Span.Length : 1);
        }
        public static int GetNextTokenPosition(this IDocument document, int position) {
            return document.Lines.GetNextTokenPosition(position);
        }
        /// <summary>
        /// Jumps to the start of the first following span that is not whitespace. Return spans are
        /// not whitespace, so a line end stops the jump. Example: spans "foo", "  ", "bar" from
        /// offset 1 give 5. With no later span, it gives the End of the last span visited.
        /// </summary>
        public static int GetNextTokenPosition(this FormattedLineCollection lines, int position) {
            var span = lines.GetSpan();
            if(position >= span.End)
                return span.End;
            ILineDescriptor ld;
            ISpanDescriptor sd;
            lines.GetValidDescriptors(position, out ld, out sd);
            while(true) {
                var sd1 = lines.GetNextSpan(ld, sd, out ld);
                if(sd1 == null) return sd.Span.End;
                if(!sd1.IsWhitespace())
                    return sd1.Span.Start;
                sd = sd1;
            }
        }
        public static int GetPrevTokenPosition(this IDocument document, int position) {
            return document.Lines.GetPrevTokenPosition(position);
        }
        /// <summary>
        /// Inside a non-whitespace span, it gives that span's Start. Otherwise it walks back: a
        /// return span stops at its End, the start of the following line, unless that is the
        /// starting offset. The first other non-whitespace span gives its Start. Example: "ab\r\n"
        /// followed by a line at 4: from 4 the walk passes the return span [2,4) and gives 0.
        /// </summary>
        public static int GetPrevTokenPosition(this FormattedLineCollection lines, int position) {
            var span = lines.GetSpan();
            if(position <= span.Start)
                return span.Start;
            ILineDescriptor ld;
            ISpanDescriptor sd;
            lines.GetValidDescriptors(position, out ld, out sd);
            if(sd.Span.Start != position && !sd.IsWhitespace())
                return sd.Span.Start;
            while(true) {
                var sd1 = lines.GetPrevSpan(ld, sd, out ld);
                if(sd1 == null) return sd.Span.Start;
                bool isR = sd1.Object is FormattedReturnSpan;
                if(isR && sd1.Span.End != position)
                    return sd1.Span.End;
                if(!sd1.IsWhitespace() && !isR)
                    return sd1.Span.Start;
                sd = sd1;
            }
        }
        public static ILineDescriptor CurrentLine(this IDocument document, int position) {
            return document.Lines.CurrentLine(position);
        }
        /// <summary>
        /// Line descriptor covering position, or null when none does.
        /// </summary>
        public static ILineDescriptor CurrentLine(this FormattedLineCollection lines, int position) {
            ILineDescriptor ld;
            ISpanDescriptor sd;
            lines.GetValidDescriptors(position, out ld, out sd);
            return ld;
        }
        /// <summary>
        /// The offset just before the line's return span, or the line's end when there is no return
        /// span.
        /// </summary>
        public static Int32 CursorPositionInTheEnd(this ILineDescriptor line) {
            var sdl = line.FormattedSpans.GetLastValidDescriptor();
            if(sdl.Object is FormattedReturnSpan)
                return sdl.Span.Start;
            return sdl.Span.End;
        }
        /// <summary>
        /// An offset with no covering line counts as the end of a line.
        /// </summary>
        public static bool IsCursorInTheEndOfLine(this IDocument document, int position) {
            var cl = document.CurrentLine(position);
            if(cl == null) return true;
            return cl.CursorPositionInTheEnd() == position;
        }
        public static bool HasEOL(this IFormattedLine line) {
            return line.FormattedSpans.Last() is FormattedReturnSpan;
        }
        /// <summary>
        /// True when any span is a tab span.
        /// </summary>
        public static bool HasTabs(this IEnumerable<IFormattedSpan> spans) {
            return spans.FirstOrDefault(s => s is IFormattedTabSpan) != null;
        }
        /// <summary>
        /// Inserts spans at index, but never after the trailing return span, so the break stays
        /// last. Example: "a", "b", "\r\n" with index 5 inserts at 2. An empty line has its single
        /// empty span replaced. Invalidate runs in finally, so it also runs on the early return and
        /// if insertion throws.
        /// </summary>
        public static void MergeBeforeEOL(this IFormattedLine line, int index, IEnumerable<IFormattedSpan> spans) {
            try {
                if(line.IsEmpty()) {
                    line.FormattedSpans = new FormattedSpanCollection(spans);
                    return;
                }
                var count = line.FormattedSpans.Count - (line.HasEOL() ? 1 : 0);
                index = Math.Min(index, count);
                line.FormattedSpans.InsertRange(index, spans);
            }
            finally {
                line.Invalidate();
            }
        }
        /// <summary>
        /// Same empty-line replacement and Invalidate in finally as MergeBeforeEOL, but inserts at
        /// the front.
        /// </summary>
        public static void MergeInBeginning(this IFormattedLine line, IEnumerable<IFormattedSpan> spans) {
            try {
                if(line.IsEmpty()) {
                    line.FormattedSpans = new FormattedSpanCollection(spans);
                    return;
                }
                line.FormattedSpans.InsertRange(0, spans);
            }
            finally {
                line.Invalidate();
            }
        }
        public static IEnumerable<IFormattedSpan> ExceptEOL(this IEnumerable<IFormattedSpan> spans) {
            return spans.Where(s => !(s is FormattedReturnSpan));
        }
        /// <summary>
        /// Each result is baseSpan cloned with another span's text, so baseSpan's formatting
        /// applies to every copy.
        /// </summary>
        public static IEnumerable<IFormattedSpan> CloneSpans(this IEnumerable<IFormattedSpan> spans, IFormattedSpan baseSpan) {
            return spans.Select(s => baseSpan.Clone(s.Text));
        }
        /// <summary>
        /// Drops lines with null or no spans, and lines whose only span is empty.
        /// </summary>
        public static IEnumerable<IFormattedLine> ExceptEmpty(this IEnumerable<IFormattedLine> lines) {
            return lines.Where(l => l.FormattedSpans != null && l.FormattedSpans.Count != 0 && !(l.FormattedSpans.Count == 1 && l.FormattedSpans.First().IsEmpty()));
        }
        public static IEnumerable<IFormattedSpan> ExceptEmpty(this IEnumerable<IFormattedSpan> spans) {
            return spans.Where(s => !s.IsEmpty());
        }
        public static void AddSpan(this IFormattedLine line, IFormattedSpan span) {
            line.FormattedSpans.Add(span);
            line.Invalidate();
        }
        /// <summary>
        /// On an empty line, the placeholder empty span is replaced, so the line holds just the
        /// break.
        /// </summary>
        public static void AddLineBreak(this IFormattedLine line) {
            var fs = new FormattedReturnSpan(line.Options);
            if(line.IsEmpty())
                line.FormattedSpans = new FormattedSpanCollection(fs.Enumerate());
            else
                line.AddSpan(fs);
        }
        /// <summary>
        /// Converts the absolute offset into one relative to the span's start.
        /// </summary>
        public static IFormattedSpan GetLeftPart(this ISpanDescriptor sd, int position) {
            return sd.Object.GetLeftPart(position - sd.Span.Start);
        }
        public static IFormattedSpan GetRightPart(this ISpanDescriptor sd, int position) {
            return sd.Object.GetRightPart(position - sd.Span.Start);
        }
        /// <summary>
        /// Builds descriptors for both parts: the left part positioned at the original start, the
        /// right part at position. Either output stays null when GetLeftPart or GetRightPart
        /// returns null.
        /// </summary>
        public static void Split(this ISpanDescriptor sd, int position, out ISpanDescriptor left, out ISpanDescriptor right) {
            left = right = null;
            var fs1 = sd.GetLeftPart(position);
            var fs2 = sd.GetRightPart(position);
            if(fs1 != null) {
                var sdc = new FormattedSpanCollection.SpanDescriptor(fs1);
                left = (ISpanDescriptor)sdc.UpdateFromObject(sd.Span.Start);
            }
            if(fs2 != null) {
                var sdc = new FormattedSpanCollection.SpanDescriptor(fs2);
                right = (ISpanDescriptor)sdc.UpdateFromObject(position);
            }
        }
    }
}
