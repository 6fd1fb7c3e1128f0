/*
 * Exposes the HTML import settings of a HtmlDocumentImporterOptions object as WPF dependency
 * properties, so they can be set in XAML or bound. Each property's coerce callback writes the
 * incoming value into the matching member of Source. When UpdateSourceProperty reports true, the
 * callback reads that member back, so the dependency property ends up holding whatever Source
 * kept. UpdateSourceProperties pushes every value to Source in a single BeginUpdate/EndUpdate
 * batch, and UpdateOwnProperties copies Source's values back into the dependency properties, so
 * the two sides can be synchronised in either direction. The static registrations at the end
 * supply the defaults and wire each property to its callbacks.
 */
namespace DevExpress.Garsator.RichEdit {
    using DevExpress.Office.Design;
    using DevExpress.IxriVik.Import;
    using System.ComponentModel;
    using System.Text;
    using System.Windows;

    /// <summary>
    /// DXRichEditOptionsBase, closed over HtmlDocumentImporterOptions, supplies the Source,
    /// UpdateSourceProperty and SetPropertyValue members used throughout; as a Freezable the class
    /// must also be creatable through CreateInstanceCore.
    /// </summary>
    public class DXRichEditHtmlDocumentImporterOptions : DXRichEditOptionsBase<HtmlDocumentImporterOptions> {
        public DXRichEditHtmlDocumentImporterOptions() {
        }

        private void OnEncodingChanged(Encoding oldValue, Encoding newValue) {
        }

        /// <summary>
        /// WPF calls this on every assignment to Encoding, so this is where the value reaches
        /// Source, not in the change handler above. If UpdateSourceProperty returns true, the
        /// returned value is read from Source after the assignment, so Source's stored encoding
        /// becomes the property value; if it returns false, the incoming value is kept as given.
        /// Every coerce callback below follows this same write-then-read-back pattern.
        /// </summary>
        private object OnEncodingCoerceValue(Encoding value) {
            if(UpdateSourceProperty(delegate() { Source.Encoding = value; }))
                return Source.Encoding;
            return value;
        }

        [
        TypeConverter(typeof(EncodingConverter)),
        Description("Gets or sets the encoding used to interpret characters in the document. This is a dependency property.")
        ]
        public Encoding Encoding {
            get { return (Encoding)GetValue(EncodingProperty); }
            set { SetValue(EncodingProperty, value); }
        }

        private void OnAutoDetectEncodingChanged(bool oldValue, bool newValue) {
        }

        /// <summary>
        /// Source.AutoDetectEncoding is assigned first; a true result from UpdateSourceProperty
        /// makes Source's value, not the argument, the one WPF stores.
        /// </summary>
        private object OnAutoDetectEncodingCoerceValue(bool value) {
            if(UpdateSourceProperty(delegate() { Source.AutoDetectEncoding = value; }))
                return Source.AutoDetectEncoding;
            return value;
        }

        [Description("Gets or sets whether to enable the auto-detection of the charset of the HTML file. This is a dependency property.")]
        public bool AutoDetectEncoding {
            get { return (bool)GetValue(AutoDetectEncodingProperty); }
            set { SetValue(AutoDetectEncodingProperty, value); }
        }

        private void OnReplaceSpaceWithNonBreakingSpaceInsidePreChanged(bool oldValue, bool newValue) {
        }

        /// <summary>
        /// Write-then-read-back coercion for the pre-tag space replacement flag, keeping the
        /// dependency property and Source.ReplaceSpaceWithNonBreakingSpaceInsidePre equal whenever
        /// UpdateSourceProperty returns true.
        /// </summary>
        private object OnReplaceSpaceWithNonBreakingSpaceInsidePreCoerceValue(bool value) {
            if(UpdateSourceProperty(delegate() { Source.ReplaceSpaceWithNonBreakingSpaceInsidePre = value; }))
                return Source.ReplaceSpaceWithNonBreakingSpaceInsidePre;
            return value;
        }

        [Description("Gets or sets whether to replace all white space characters inside the \"pre\" tag with non-breaking spaces. This is a dependency property.")]
        public bool ReplaceSpaceWithNonBreakingSpaceInsidePre {
            get { return (bool)GetValue(ReplaceSpaceWithNonBreakingSpaceInsidePreProperty); }
            set { SetValue(ReplaceSpaceWithNonBreakingSpaceInsidePreProperty, value); }
        }

        private void OnIgnoreMetaCharsetChanged(bool oldValue, bool newValue) {
        }

        /// <summary>
        /// Same coercion pattern; the flag is forwarded to Source.IgnoreMetaCharset before WPF
        /// stores anything.
        /// </summary>
        private object OnIgnoreMetaCharsetCoerceValue(bool value) {
            if(UpdateSourceProperty(delegate() { Source.IgnoreMetaCharset = value; }))
                return Source.IgnoreMetaCharset;
            return value;
        }

        [Description("Gets or sets whether to ignore the character encoding specified in the META element. This is a dependency property.")]
        public bool IgnoreMetaCharset {
            get { return (bool)GetValue(IgnoreMetaCharsetProperty); }
            set { SetValue(IgnoreMetaCharsetProperty, value); }
        }

        private void OnIgnoreFloatPropertyChanged(bool oldValue, bool newValue) {
        }

        /// <summary>
        /// Same coercion pattern for Source.IgnoreFloatProperty.
        /// </summary>
        private object OnIgnoreFloatPropertyCoerceValue(bool value) {
            if(UpdateSourceProperty(delegate() { Source.IgnoreFloatProperty = value; }))
                return Source.IgnoreFloatProperty;
            return value;
        }

        [Description("Specifies whether to ignore the \"float\" setting of HTML elements in the imported document. This is a dependency property.")]
        public bool IgnoreFloatProperty {
            get { return (bool)GetValue(IgnoreFloatPropertyProperty); }
            set { SetValue(IgnoreFloatPropertyProperty, value); }
        }

        private void OnAsyncImageLoadingChanged(bool oldValue, bool newValue) {
        }

        /// <summary>
        /// Same coercion pattern for Source.AsyncImageLoading.
        /// </summary>
        private object OnAsyncImageLoadingCoerceValue(bool value) {
            if(UpdateSourceProperty(delegate() { Source.AsyncImageLoading = value; }))
                return Source.AsyncImageLoading;
            return value;
        }

        [Description("Gets or sets whether images are loaded synchronously or asynchronously when importing an HTML document. This is a dependency property.")]
        public bool AsyncImageLoading {
            get { return (bool)GetValue(AsyncImageLoadingProperty); }
            set { SetValue(AsyncImageLoadingProperty, value); }
        }

        private void OnFontScalingDpiValueChanged(int oldValue, int newValue) {
        }

        /// <summary>
        /// The int is handed to Source unchanged and nothing here checks its range, so any limit on
        /// the value shows only in what Source keeps when it is read back.
        /// </summary>
        private object OnFontScalingDpiValueCoerceValue(int value) {
            if(UpdateSourceProperty(delegate() { Source.FontScalingDpiValue = value; }))
                return Source.FontScalingDpiValue;
            return value;
        }

        [Description("Gets or sets the DPI value that will be used to scale fonts on high DPI settings. This is a dependency property.")]
        public int FontScalingDpiValue {
            get { return (int)GetValue(FontScalingDpiValueProperty); }
            set { SetValue(FontScalingDpiValueProperty, value); }
        }

        private void OnImageScalingDpiChanged(int oldValue, int newValue) {
        }

        /// <summary>
        /// Same unchecked pass-through as the font DPI value, targeting Source.ImageScalingDpi.
        /// </summary>
        private object OnImageScalingDpiCoerceValue(int value) {
            if(UpdateSourceProperty(delegate() { Source.ImageScalingDpi = value; }))
                return Source.ImageScalingDpi;
            return value;
        }

        [Description("Gets or sets the DPI value used to scale images on high DPI settings.")]
        public int ImageScalingDpi {
            get { return (int)GetValue(ImageScalingDpiProperty); }
            set { SetValue(ImageScalingDpiProperty, value); }
        }

        private void OnSourceUriChanged(string oldValue, string newValue) {
        }

        /// <summary>
        /// A null or empty string is forwarded to Source as given; whether Source accepts it shows
        /// only in the value read back when UpdateSourceProperty returns true.
        /// </summary>
        private object OnSourceUriCoerceValue(string value) {
            if(UpdateSourceProperty(delegate() { Source.SourceUri = value; }))
                return Source.SourceUri;
            return value;
        }

        [Description("Gets or sets the base URI for the external content of the document. This is a dependency property.")]
        public string SourceUri {
            get { return (string)GetValue(SourceUriProperty); }
            set { SetValue(SourceUriProperty, value); }
        }

        /// <summary>
        /// Bulk push from the dependency properties to Source, used instead of the per-property
        /// coerce path. BeginUpdate and EndUpdate bracket the nine assignments so Source can treat
        /// them as one batch; a property added to this class must be assigned here too or this pass
        /// will not deliver it.
        /// </summary>
        protected override void UpdateSourceProperties() {
            Source.BeginUpdate();
            Source.Encoding = Encoding;
            Source.AutoDetectEncoding = AutoDetectEncoding;
            Source.ReplaceSpaceWithNonBreakingSpaceInsidePre = ReplaceSpaceWithNonBreakingSpaceInsidePre;
            Source.IgnoreMetaCharset = IgnoreMetaCharset;
            Source.IgnoreFloatProperty = IgnoreFloatProperty;
            Source.AsyncImageLoading = AsyncImageLoading;
            Source.FontScalingDpiValue = FontScalingDpiValue;
            Source.ImageScalingDpi = ImageScalingDpi;
            Source.SourceUri = SourceUri;
            Source.EndUpdate();
        }

        /// <summary>
        /// Reverse direction: each Source member is written into its dependency property through
        /// SetPropertyValue. A new property must be listed here as well as in
        /// UpdateSourceProperties for both directions to stay in step.
        /// </summary>
        protected override void UpdateOwnProperties() {
            SetPropertyValue(EncodingProperty, Source.Encoding);
            SetPropertyValue(AutoDetectEncodingProperty, Source.AutoDetectEncoding);
            SetPropertyValue(ReplaceSpaceWithNonBreakingSpaceInsidePreProperty, Source.ReplaceSpaceWithNonBreakingSpaceInsidePre);
            SetPropertyValue(IgnoreMetaCharsetProperty, Source.IgnoreMetaCharset);
            SetPropertyValue(IgnoreFloatPropertyProperty, Source.IgnoreFloatProperty);
            SetPropertyValue(AsyncImageLoadingProperty, Source.AsyncImageLoading);
            SetPropertyValue(FontScalingDpiValueProperty, Source.FontScalingDpiValue);
            SetPropertyValue(ImageScalingDpiProperty, Source.ImageScalingDpi);
            SetPropertyValue(SourceUriProperty, Source.SourceUri);
        }

        /// <summary>
        /// Freezable cloning calls this to get an empty object of the right type; WPF then copies
        /// the property values onto it, so returning a bare new instance is enough.
        /// </summary>
        protected override System.Windows.Freezable CreateInstanceCore() {
            return new DXRichEditHtmlDocumentImporterOptions();
        }

        /// <summary>
        /// The default encoding is UTF-8. The change callback receives old and new values, and the
        /// coerce callback receives the candidate value; both cast the sender back to this class.
        /// </summary>
        public static readonly DependencyProperty EncodingProperty =
            DependencyProperty.Register("Encoding", typeof(Encoding), typeof(DXRichEditHtmlDocumentImporterOptions),
                new FrameworkPropertyMetadata(Encoding.UTF8,
                    (d, e) => ((DXRichEditHtmlDocumentImporterOptions)d).OnEncodingChanged((Encoding)e.OldValue, (Encoding)e.NewValue),
                    (d, v) => ((DXRichEditHtmlDocumentImporterOptions)d).OnEncodingCoerceValue((Encoding)v)
                ));
        /// <summary>
        /// AutoDetectEncoding defaults to true, as does AsyncImageLoading further down; the other
        /// three boolean flags default to false.
        /// </summary>
        public static readonly DependencyProperty AutoDetectEncodingProperty =
            DependencyProperty.Register("AutoDetectEncoding", typeof(bool), typeof(DXRichEditHtmlDocumentImporterOptions),
                new FrameworkPropertyMetadata(true,
                    (d, e) => ((DXRichEditHtmlDocumentImporterOptions)d).OnAutoDetectEncodingChanged((bool)e.OldValue, (bool)e.NewValue),
                    (d, v) => ((DXRichEditHtmlDocumentImporterOptions)d).OnAutoDetectEncodingCoerceValue((bool)v)
                ));
        public static readonly DependencyProperty ReplaceSpaceWithNonBreakingSpaceInsidePreProperty =
            DependencyProperty.Register("ReplaceSpaceWithNonBreakingSpaceInsidePre", typeof(bool), typeof(DXRichEditHtmlDocumentImporterOptions),
                new FrameworkPropertyMetadata(false,
                    (d, e) => ((DXRichEditHtmlDocumentImporterOptions)d).OnReplaceSpaceWithNonBreakingSpaceInsidePreChanged((bool)e.OldValue, (bool)e.NewValue),
                    (d, v) => ((DXRichEditHtmlDocumentImporterOptions)d).OnReplaceSpaceWithNonBreakingSpaceInsidePreCoerceValue((bool)v)
                ));
        public static readonly DependencyProperty IgnoreMetaCharsetProperty =
            DependencyProperty.Register("IgnoreMetaCharset", typeof(bool), typeof(DXRichEditHtmlDocumentImporterOptions),
                new FrameworkPropertyMetadata(false,
                    (d, e) => ((DXRichEditHtmlDocumentImporterOptions)d).OnIgnoreMetaCharsetChanged((bool)e.OldValue, (bool)e.NewValue),
                    (d, v) => ((DXRichEditHtmlDocumentImporterOptions)d).OnIgnoreMetaCharsetCoerceValue((bool)v)
                ));
        public static readonly DependencyProperty IgnoreFloatPropertyProperty =
            DependencyProperty.Register("IgnoreFloatProperty", typeof(bool), typeof(DXRichEditHtmlDocumentImporterOptions),
                new FrameworkPropertyMetadata(false,
                    (d, e) => ((DXRichEditHtmlDocumentImporterOptions)d).OnIgnoreFloatPropertyChanged((bool)e.OldValue, (bool)e.NewValue),
                    (d, v) => ((DXRichEditHtmlDocumentImporterOptions)d).OnIgnoreFloatPropertyCoerceValue((bool)v)
                ));
        public static readonly DependencyProperty AsyncImageLoadingProperty =
            DependencyProperty.Register("AsyncImageLoading", typeof(bool), typeof(DXRichEditHtmlDocumentImporterOptions),
                new FrameworkPropertyMetadata(true,
                    (d, e) => ((DXRichEditHtmlDocumentImporterOptions)d).OnAsyncImageLoadingChanged((bool)e.OldValue, (bool)e.NewValue),
                    (d, v) => ((DXRichEditHtmlDocumentImporterOptions)d).OnAsyncImageLoadingCoerceValue((bool)v)
                ));
        /// <summary>
        /// Both DPI properties default to -1, and that number reaches Source unchanged when the
        /// values are pushed.
        /// </summary>
        public static readonly DependencyProperty FontScalingDpiValueProperty =
            DependencyProperty.Register("FontScalingDpiValue", typeof(int), typeof(DXRichEditHtmlDocumentImporterOptions),
                new FrameworkPropertyMetadata(-1,
                    (d, e) => ((DXRichEditHtmlDocumentImporterOptions)d).OnFontScalingDpiValueChanged((int)e.OldValue, (int)e.NewValue),
                    (d, v) => ((DXRichEditHtmlDocumentImporterOptions)d).OnFontScalingDpiValueCoerceValue((int)v)
                ));
        public static readonly DependencyProperty ImageScalingDpiProperty =
            DependencyProperty.Register("ImageScalingDpi", typeof(int), typeof(DXRichEditHtmlDocumentImporterOptions),
                new FrameworkPropertyMetadata(-1,
                    (d, e) => ((DXRichEditHtmlDocumentImporterOptions)d).OnImageScalingDpiChanged((int)e.OldValue, (int)e.NewValue),
                    (d, v) => ((DXRichEditHtmlDocumentImporterOptions)d).OnImageScalingDpiCoerceValue((int)v)
                ));
        /// <summary>
        /// SourceUri defaults to an empty string rather than null.
        /// </summary>
        public static readonly DependencyProperty SourceUriProperty =
            DependencyProperty.Register("SourceUri", typeof(string), typeof(DXRichEditHtmlDocumentImporterOptions),
                new FrameworkPropertyMetadata(string.Empty,
                    (d, e) => ((DXRichEditHtmlDocumentImporterOptions)d).OnSourceUriChanged((string)e.OldValue, (string)e.NewValue),
                    (d, v) => ((DXRichEditHtmlDocumentImporterOptions)d).OnSourceUriCoerceValue((string)v)
                ));
    }
}
