/*
 * Builds the line and span objects a code view measures and draws. FormattedTextLine takes its
 * text either directly or as a span into a shared source string. It asks the document's formatter
 * for spans only when FormattedSpans is first read. Length, tab presence and height are cached in
 * nullable fields and filled lazily. Each span creates and caches a WPF FormattedText as its text
 * run; tab spans stand for expanded spaces and return spans draw a space. Spans can be split at an
 * offset into left and right parts.
 */
namespace DevExpress.Garsator.CodeView.Formatters {
    using DevExpress.Garsator.CodeView.Documents;
    using DevExpress.Garsator.CodeView.Tokenization;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Windows;
    using System.Windows.Media;
    public abstract class FormattedLineBase : IFormattedLine {
        /// <summary>
        /// Nullable caches; null means the value has not been computed yet, or was cleared by
        /// Invalidate.
        /// </summary>
        double? height;
        int? length;
        bool? hasTabs;
        FormattedSpanCollection formattedSpans;
        public abstract double EmptyLineHeight { get; }
        public FormattedLineBase(IDocument document) {
            Length = 0;
            Document = document;
        }
        /// <summary>
        /// Seeding Length and HasTabs here lets those properties answer without building the spans.
        /// </summary>
        public FormattedLineBase(int length, bool hasTabs, IDocument document) {
            Length = length;
            HasTabs = hasTabs;
            Document = document;
        }
        public bool HasTabs {
            get {
                if(!hasTabs.HasValue || !hasTabs.HasValue)
                    hasTabs = FormattedSpans.HasTabs();
                return hasTabs.Value;
            }
            private set {
                hasTabs = value;
            }
        }
        public IDocument Document { get; private set; }
        public IDocumentFormatter Formatter { get { return Document.Formatter; } }
        public IDocumentOptions Options { get { return Document.Options; } }
        public FormattedSpanCollection FormattedSpans {
            get {
                if(formattedSpans == null)
                    formattedSpans = new FormattedSpanCollection(GetFormattedSpans());
                return formattedSpans;
            }
            // Replacing the spans clears the cached length and tab flag and raises
            // LengthInvalidated, so any length passed to a constructor is recomputed from the new
            // spans.
            set {
                formattedSpans = value;
                Invalidate();
            }
        }
        public double Width {
            get {
                // Proportional fonts and tabs need each span's measured width; otherwise width is
                // CharWidth * Length, e.g. 7.0 * 10 characters = 70.0.
                if(!Options.IsMonoTypeFont || HasTabs)
                    return FormattedSpans.Sum(s => s.Width);
                return Options.CharWidth * Length;
            }
        }
        public double Height {
            get {
                if(height.HasValue && height.HasValue)
                    return height.Value;
                // Uses the cached spans if present; otherwise spans are built just for this and
                // are not stored. An empty first span gives the options' empty-line height.
                IFormattedSpan firstFormattedSpan = (formattedSpans ?? GetFormattedSpans()).FirstOrDefault();
                height = firstFormattedSpan.IsEmpty() ? EmptyLineHeight : firstFormattedSpan.Height;
                return height.Value;
            }
            set {
                height = value;
            }
        }
        public int Length {
            get {
                // The redundant check only tests that a cached value exists; when there is none,
                // the length is the sum of the span lengths.
                if(length.HasValue && length.HasValue)
                    return length.Value;
                length = FormattedSpans.Sum(s => s.Length);
                return length.Value;
            }
            protected set {
                length = value;
            }
        }
        public event EventHandler LengthInvalidated;
        public abstract IFormattedLine Clone(IEnumerable<IFormattedSpan> spans);
        protected virtual IEnumerable<IFormattedSpan> GetFormattedSpans() {
            return Formatter.GetSpans(this);
        }
        /// <summary>
        /// Height is left cached; only length and the tab flag are cleared.
        /// </summary>
        public void Invalidate() {
            length = null;
            hasTabs = null;
            OnInvalidate();
        }
        protected void OnInvalidate() {
            if(LengthInvalidated != null)
                LengthInvalidated(this, null);
        }
        public override string ToString() {
            return FormattedSpans.GetText().SpecChars();
        }
    }
    /// <summary>
    /// A line-break span whose text run draws a single space instead of the break characters; it is
    /// reported as solid.
    /// </summary>
    public class FormattedReturnSpan : FormattedTextSpan {
        protected override FormattedText CreateTextRun() {
            return new FormattedText(" ", CultureInfo.InvariantCulture, FlowDirection.LeftToRight, Options.TypeFace,
                Options.FontSize, TextRunProperties.ForegroundBrush, null, Options.TextFormattingMode);
        }
        public FormattedReturnSpan(IDocumentOptions options) : base(options.LineBreak, options) { }
        public FormattedReturnSpan(string text, IDocumentOptions options) : base(text, options) { }
        public override bool IsSolid { get { return true; } }
    }
    public abstract class FormattedSpan<T> : IFormattedSpan<T> {
        ITextRunProperties textRunProps;
        public FormattedSpan(string text, IDocumentOptions options) {
            Text = text;
            Options = options;
        }
        protected abstract void ResetTextRun();
        public IDocumentOptions Options { get; private set; }
        public string Text { get; protected set; }
        public int Length { get { return Text.Length; } }
        public abstract double Height { get; }
        public abstract double Width { get; }
        public abstract T TextRun { get; }
        /// <summary>
        /// Falls back to the format map's default properties until a value is set. Setting a value
        /// drops the cached text run, so the next read rebuilds it with the new brush.
        /// </summary>
        public virtual ITextRunProperties TextRunProperties {
            get {
                return textRunProps ?? Options.FormatMap.DefaultProps;
            }
            set {
                textRunProps = value;
                ResetTextRun();
            }
        }
        public virtual bool IsSolid { get { return false; } }
        public abstract IFormattedSpan GetLeftPart(int offset);
        public abstract IFormattedSpan GetRightPart(int offset);
        public abstract IFormattedSpan Clone(string text);
        public override string ToString() {
            return Text.SpecChars();
        }
    }
    /// <summary>
    /// Holds the tab token in Text and draws the spaces that options give for a tab starting at
    /// TabOffset.
    /// </summary>
    public sealed class FormattedTabSpan : FormattedTextSpan, IFormattedTabSpan {
        string untabifiedText;
        protected override FormattedText CreateTextRun() {
            IDocumentOptions options = Options;
            return new FormattedText(UntabifiedText, CultureInfo.InvariantCulture, FlowDirection.LeftToRight, options.TypeFace,
                options.FontSize, TextRunProperties.ForegroundBrush, null, options.TextFormattingMode);
        }
        public FormattedTabSpan(string text, int tabOffset, IDocumentOptions options) : base(text, options) {
            TabOffset = tabOffset;
        }
        public string UntabifiedText {
            get {
                // Computed once from TabOffset and cached; TabOffset never changes after
                // construction.
                return untabifiedText ?? (untabifiedText = Options.GetSpacesForSingleTab(TabOffset));
            }
        }
        public override double Width {
            get {
                if(!Options.IsMonoTypeFont)
                    return TextRun.WidthIncludingTrailingWhitespace;
                // In a monospaced font the width follows the expanded spaces, not the one tab
                // character.
                return Options.CharWidth * UntabifiedText.Length;
            }
        }
        public int TabOffset { get; private set; }
        /// <summary>
        /// Solid only when the options do not untabify.
        /// </summary>
        public override bool IsSolid { get { return !Options.Untabify; } }
        /// <summary>
        /// A tab cannot be split inside itself. Only offset == Length yields a left part, and only
        /// offset 0 yields a right part, each a copy with the same TabOffset; every other offset
        /// yields null.
        /// </summary>
        public override IFormattedSpan GetLeftPart(int offset) {
            if(offset != Length)
                return null;
            return new FormattedTabSpan(Text, TabOffset, Options);
        }
        public override IFormattedSpan GetRightPart(int offset) {
            if(offset != 0)
                return null;
            return new FormattedTabSpan(Text, TabOffset, Options);
        }
    }
    public class FormattedTextLine : FormattedLineBase {
        string text;
        /// <summary>
        /// Span into ContentAsStr; Text is cut from it on first read.
        /// </summary>
        Span ContentSpan;
        string ContentAsStr;
        public FormattedTextLine(IDocument document) : base(document) {
            this.text = null;
        }
        /// <summary>
        /// Length and tab flag come from the caller, so FormattedSpans is not built just to answer
        /// them.
        /// </summary>
        public FormattedTextLine(string text, bool hasTabs, IDocument document) : base(text.Length, hasTabs, document) {
            Text = text;
        }
        public FormattedTextLine(IEnumerable<IFormattedSpan> spans, IDocument document) :
            base(spans.Sum(s => s.Length), spans.HasTabs(), document) {
            FormattedSpans = new FormattedSpanCollection(spans);
        }
        public FormattedTextLine(Span span, string contentAsStr, bool hasTabs, IDocument document) : base(span.Length, hasTabs, document) {
            ContentAsStr = contentAsStr;
            ContentSpan = span;
        }
        public string Text {
            get {
                // Stays null when there is no source string or the span is empty; the substring is
                // cached after the first read.
                return text ?? (text = ContentAsStr != null && !ContentSpan.IsEmpty ? ContentAsStr.Substring(ContentSpan) : null);
            }
            private set { text = value; }
        }
        public override double EmptyLineHeight { get { return Options.LineHeight; } }
        /// <summary>
        /// The new line's text is joined from the spans. An empty span list is replaced by one
        /// empty text span, so the clone always has at least one span.
        /// </summary>
        public override IFormattedLine Clone(IEnumerable<IFormattedSpan> spans) {
            FormattedTextLine result = new FormattedTextLine(spans.GetText(), spans.HasTabs(), Document);
            result.FormattedSpans = new FormattedSpanCollection(spans.Any() ? spans : new FormattedTextSpan(Options).Enumerate());
            return result;
        }
    }
    /// <summary>
    /// Plain text span. Its text run is a WPF FormattedText that is created on demand and cached
    /// until ResetTextRun clears it.
    /// </summary>
    public class FormattedTextSpan : FormattedSpan<FormattedText> {
        FormattedText formattedText;
        public FormattedTextSpan(IDocumentOptions options) : this(string.Empty, options) { }
        public FormattedTextSpan(string text, IDocumentOptions options) : base(text, options) { }
        protected override void ResetTextRun() {
            formattedText = null;
        }
        protected virtual FormattedText CreateTextRun() {
            IDocumentOptions options = Options;
            return new FormattedText(Text, CultureInfo.InvariantCulture, FlowDirection.LeftToRight,
                options.TypeFace, options.FontSize, TextRunProperties.ForegroundBrush, null, options.TextFormattingMode);
        }
        public override double Height { get { return Options.LineHeight; } }
        public override double Width {
            get {
                if(!Options.IsMonoTypeFont)
                    return TextRun.WidthIncludingTrailingWhitespace;
                return Options.CharWidth * Length;
            }
        }
        public override FormattedText TextRun { get { return formattedText ?? (formattedText = CreateTextRun()); } }
        /// <summary>
        /// Splitting "hello" at 2 gives "he" on the left and "llo" on the right. Offset 0 gives no
        /// left part, and offset 5 (the length) gives no right part.
        /// </summary>
        public override IFormattedSpan GetLeftPart(int offset) {
            if(offset > 0)
                return new FormattedTextSpan(Text.Substring(0, offset), Options);
            return null;
        }
        public override IFormattedSpan GetRightPart(int offset) {
            if(offset < Length)
                return new FormattedTextSpan(Text.Substring(offset), Options);
            return null;
        }
        /// <summary>
        /// The clone keeps the options but not any TextRunProperties set on this span.
        /// </summary>
        public override IFormattedSpan Clone(string text) {
            return new FormattedTextSpan(text, Options);
        }
    }
}
