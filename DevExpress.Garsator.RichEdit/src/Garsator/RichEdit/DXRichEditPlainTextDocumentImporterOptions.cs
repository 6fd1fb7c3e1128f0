/*
 * Exposes the plain-text importer settings (encoding, automatic encoding detection and a source
 * URI) as WPF dependency properties that mirror the wrapped PlainTextDocumentImporterOptions held
 * in Source. Each property's coerce callback writes the new value into Source and may take back
 * what Source holds afterwards, so setting a property from code, XAML or a binding also updates
 * Source. UpdateSourceProperties pushes all three values into Source in one batched update, and
 * UpdateOwnProperties copies them the other way, from Source into the dependency properties.
 */
using DevExpress.Office.Design;
using System.ComponentModel;
using System.Text;
using System.Windows;
using DevExpress.Utils;
using DevExpress.IxriVik.Import;

namespace DevExpress.Garsator.RichEdit {
    public class DXRichEditPlainTextDocumentImporterOptions : DXRichEditOptionsBase<PlainTextDocumentImporterOptions> {
        /// <summary>
        /// The registered name must match the CLR wrapper below for XAML and bindings to reach it;
        /// the default is DXEncoding.Default, and the metadata routes change and coerce
        /// notifications to the instance methods.
        /// </summary>
        public static readonly DependencyProperty EncodingProperty = DependencyProperty.Register("Encoding", typeof(Encoding),
            typeof(DXRichEditPlainTextDocumentImporterOptions), new FrameworkPropertyMetadata(DXEncoding.Default, (d, e) => { ((DXRichEditPlainTextDocumentImporterOptions)d).OnEncodingChanged((Encoding)e.OldValue, (Encoding)e.NewValue); }, (d, v) => { return ((DXRichEditPlainTextDocumentImporterOptions)d).OnEncodingCoerceValue((Encoding)v); }));

        public static readonly DependencyProperty AutoDetectEncodingProperty = DependencyProperty.Register("AutoDetectEncoding", typeof(bool),
            typeof(DXRichEditPlainTextDocumentImporterOptions), new FrameworkPropertyMetadata(true, (d, e) => { ((DXRichEditPlainTextDocumentImporterOptions)d).OnAutoDetectEncodingChanged((bool)e.OldValue, (bool)e.NewValue); }, (d, v) => { return ((DXRichEditPlainTextDocumentImporterOptions)d).OnAutoDetectEncodingCoerceValue((bool)v); }));

        public static readonly DependencyProperty SourceUriProperty = DependencyProperty.Register("SourceUri", typeof(string),
            typeof(DXRichEditPlainTextDocumentImporterOptions), new FrameworkPropertyMetadata(string.Empty, (d, e) => { ((DXRichEditPlainTextDocumentImporterOptions)d).OnSourceUriChanged((string)e.OldValue, (string)e.NewValue); }, (d, v) => { return ((DXRichEditPlainTextDocumentImporterOptions)d).OnSourceUriCoerceValue((string)v); }));

        public DXRichEditPlainTextDocumentImporterOptions() {
        }
        void OnEncodingChanged(Encoding oldValue, Encoding newValue) {
        }
        /// <summary>
        /// Runs on every SetValue of Encoding, before the value is stored. Example: setting UTF-8
        /// assigns Source.Encoding = UTF-8; if UpdateSourceProperty returns true, the value read
        /// back from Source.Encoding becomes the stored value, so Source's result wins, otherwise
        /// UTF-8 is kept as given.
        /// </summary>
        object OnEncodingCoerceValue(Encoding value) {
            if (UpdateSourceProperty(() => Source.Encoding = value))
                return Source.Encoding;
            return value;
        }
        /// <summary>
        /// Lets XAML turn a text attribute into an Encoding instance.
        /// </summary>
        [TypeConverter(typeof(EncodingConverter))]
        [DescriptionAttribute("Gets or sets the encoding used to interpret characters in the document. This is a dependency property.")]
        public Encoding Encoding {
            get { return (Encoding)GetValue(EncodingProperty); }
            set { SetValue(EncodingProperty, value); }
        }
        void OnAutoDetectEncodingChanged(bool oldValue, bool newValue) {
        }
        object OnAutoDetectEncodingCoerceValue(bool value) {
            if (UpdateSourceProperty(() => Source.AutoDetectEncoding = value))
                return Source.AutoDetectEncoding;
            return value;
        }
        [DescriptionAttribute("Gets or sets whether to determine the loaded document encoding automatically. This is a dependency property.")]
        public bool AutoDetectEncoding {
            get { return (bool)GetValue(AutoDetectEncodingProperty); }
            set { SetValue(AutoDetectEncodingProperty, value); }
        }
        void OnSourceUriChanged(string oldValue, string newValue) {
        }
        object OnSourceUriCoerceValue(string value) {
            if (UpdateSourceProperty(() => Source.SourceUri = value))
                return Source.SourceUri;
            return value;
        }
        [DescriptionAttribute("Gets or sets the base URI for the external content of the document. This is a dependency property.")]
        public string SourceUri {
            get { return (string)GetValue(SourceUriProperty); }
            set { SetValue(SourceUriProperty, value); }
        }
        /// <summary>
        /// Copies the current dependency-property values into Source; the BeginUpdate/EndUpdate
        /// pair groups the three assignments into one update of Source.
        /// </summary>
        protected override void UpdateSourceProperties() {
            Source.BeginUpdate();
            Source.Encoding = Encoding;
            Source.AutoDetectEncoding = AutoDetectEncoding;
            Source.SourceUri = SourceUri;
            Source.EndUpdate();
        }
        /// <summary>
        /// Reverse direction: reads each value from Source and stores it through SetPropertyValue.
        /// </summary>
        protected override void UpdateOwnProperties() {
            SetPropertyValue(EncodingProperty, Source.Encoding);
            SetPropertyValue(AutoDetectEncodingProperty, Source.AutoDetectEncoding);
            SetPropertyValue(SourceUriProperty, Source.SourceUri);
        }
        /// <summary>
        /// Freezable cloning creates its copy through this override, so a clone keeps this derived
        /// type.
        /// </summary>
        protected override Freezable CreateInstanceCore() {
            return new DXRichEditPlainTextDocumentImporterOptions();
        }
    }
}
