/*
 * An option set in which every setting is nullable; an unset value falls back to the owning
 * control's value, then to DefaultDocumentOptions. Merging copies each field the other instance
 * has set over this one's, so a partial option set can be layered on top of a full one. The
 * typeface, format map, monospace flag and measured glyph size are computed on first read and
 * cached.
 */
using DevExpress.Garsator.CodeView.ColorMaps;
using DevExpress.Garsator.CodeView.Documents;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
namespace DevExpress.Garsator.CodeView.View {
    public class DocumentViewOptions : IDocumentOptions {
        string fontName;
        string lineBreak;
        double? fontSize;
        int? tabSize;
        bool? untabify;
        bool? markWhitespaces;
        TabMode? tabMode;
        Thickness? padding;
        IColorFormatMap formatMap;
        bool? isMonoTypeFont;
        TextFormattingMode? textFormattingMode;
        Typeface typeFace;
        /// <summary>
        /// Empty marks "not yet measured"; the first read of LineHeight or CharWidth measures one
        /// "O" and keeps the size.
        /// </summary>
        Size measuredSize = Size.Empty;
        Size MeasuredSize {
            get {
                if(!measuredSize.IsEmpty) return measuredSize;
                return measuredSize = Extensions.MeasureString("O", TypeFace, FontSize, TextFormattingMode);
            }
        }
        protected void MergeWithInternal(DocumentViewOptions other) {
            // The font name and the typeface are merged as a pair: setting either one in the other
            // instance clears the counterpart. For example, other with fontName "X" and no
            // typeface yields fontName "X" and typeface null, which CreateTypeface later rebuilds
            // from "X". If the other instance sets neither, both are kept.
            this.fontName = other.fontName ?? (other.typeFace != null ? null : fontName);
            this.typeFace = other.typeFace ?? (other.fontName != null ? null : typeFace);
            this.lineBreak = other.lineBreak ?? lineBreak;
            this.fontSize = other.fontSize ?? fontSize;
            this.tabSize = other.tabSize ?? tabSize;
            this.untabify = other.untabify ?? untabify;
            this.markWhitespaces = other.markWhitespaces ?? markWhitespaces;
            this.tabMode = other.tabMode ?? tabMode;
            this.formatMap = other.formatMap ?? formatMap;
            this.padding = other.padding ?? padding;
            // The monospace flag, the measured size and Control are not merged; they stay as they
            // were on this instance.
            this.textFormattingMode = other.textFormattingMode ?? textFormattingMode;
        }
        Typeface CreateTypeface() {
            // Without a font name, the typeface copies the control's family, style, weight and
            // stretch; with no control it uses the default font name.
            if(fontName == null) {
                if(Control != null)
                    return new Typeface(Control.FontFamily, Control.FontStyle, Control.FontWeight, Control.FontStretch);
                return new Typeface(DefaultDocumentOptions.DefaultFontName);
            }
            return new Typeface(fontName);
        }
        public DocumentViewOptions() : this((Control)null) { }
        /// <summary>
        /// The control's padding, font name and font size are stored as set values, so later
        /// changes on the control no longer reach these options.
        /// </summary>
        public DocumentViewOptions(Control control) {
            Control = control;
            if(Control == null)
                return;
            Padding = Control.Padding;
            FontName = Control.GetFontName();
            FontSize = Control.FontSize;
        }
        /// <summary>
        /// Starts from the other instance's control values, then lays the other instance's set
        /// fields over them.
        /// </summary>
        public DocumentViewOptions(DocumentViewOptions other) : this(other.Control) {
            this.MergeWithInternal(other);
        }
        public Control Control { get; private set; }
        public string FontName {
            // Resolves the name in order: the explicit name, then the cached typeface, then the
            // control, then the default.
            get {
                if(fontName != null)
                    return fontName;
                if(typeFace != null)
                    return typeFace.GetFontName();
                if(Control != null)
                    return Control.GetFontName();
                return DefaultDocumentOptions.DefaultFontName;
            }
            set {
                this.fontName = value;
            }
        }
        public double FontSize {
            get {
                double fontSize_;
                if(!fontSize.TryGetValue(out fontSize_)) {
                    if(Control != null)
                        return Control.FontSize;
                    return DefaultDocumentOptions.DefaultFontSize;
                }
                return fontSize_;
            }
            set {
                this.fontSize = value;
            }
        }
        public string LineBreak {
            get {
                return lineBreak ?? DefaultDocumentOptions.DefaultLineBreak;
            }
            set {
                this.lineBreak = value;
            }
        }
        public int TabSize {
            get {
                return tabSize ?? DefaultDocumentOptions.DefaultTabSize;
            }
            set {
                this.tabSize = value;
            }
        }
        public bool Untabify {
            get {
                return untabify ?? DefaultDocumentOptions.DefaultUntabify;
            }
            set {
                this.untabify = value;
            }
        }
        public bool MarkWhitespaces {
            get {
                return markWhitespaces ?? DefaultDocumentOptions.DefaultMarkWhitespaces;
            }
            set {
                this.markWhitespaces = value;
            }
        }
        public TabMode TabMode {
            get {
                return tabMode ?? DefaultDocumentOptions.DefaultTabMode;
            }
            set {
                this.tabMode = value;
            }
        }
        public Thickness Padding {
            get {
                Thickness padding_;
                if(!padding.TryGetValue(out padding_)) {
                    if(Control != null)
                        return Control.Padding;
                    return DefaultDocumentOptions.DefaultPadding;
                }
                return padding_;
            }
            set {
                this.padding = value;
            }
        }
        public Typeface TypeFace {
            get {
                return typeFace ?? (typeFace = this.CreateTypeface());
            }
            set {
                this.typeFace = value;
            }
        }
        public IColorFormatMap FormatMap {
            get {
                // The map is created with Control, which may be null; the map then falls back to
                // default colours and no theme.
                return formatMap ?? (formatMap = new DocumentViewThemingFormatMap(Control));
            }
            set {
                this.formatMap = value;
            }
        }
        public bool IsMonoTypeFont {
            get {
                if(isMonoTypeFont.HasValue)
                    if(isMonoTypeFont.HasValue)
                        return isMonoTypeFont.Value;
                // The result is cached; later typeface or formatting-mode changes do not recompute
                // it.
                isMonoTypeFont = TypeFace.IsMonoSpace(TextFormattingMode);
                return isMonoTypeFont.Value;
            }
            set {
                this.isMonoTypeFont = value;
            }
        }
        public double LineHeight {
            get { return MeasuredSize.Height; }
        }
        public double CharWidth {
            get { return MeasuredSize.Width; }
        }
        public TextFormattingMode TextFormattingMode {
            get {
                TextFormattingMode formattingMode_;
                if(!textFormattingMode.TryGetValue(out formattingMode_)) {
                    if(Control != null)
                        return TextOptions.GetTextFormattingMode(Control);
                    return DefaultDocumentOptions.DefaultTextFormattingMode;
                }
                return formattingMode_;
            }
            set {
                this.textFormattingMode = value;
            }
        }
        public DocumentViewOptions MergeWith(DocumentViewOptions other) {
            // This instance is left unchanged; the merged copy is returned.
            DocumentViewOptions result = new DocumentViewOptions(this);
            result.MergeWithInternal(other);
            return result;
        }
    }
}
