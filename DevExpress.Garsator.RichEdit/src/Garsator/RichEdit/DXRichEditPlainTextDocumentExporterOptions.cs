/*
 * Exposes the plain-text export options of a wrapped PlainTextDocumentExporterOptions object, held
 * in Source, as WPF dependency properties so they can be set in XAML, bound and styled. Each of
 * the fourteen options is registered with a default value, a change callback and a coerce
 * callback. The coerce callback pushes every set value into Source and, when the base class
 * reports that the push took effect, reads the value back from Source so both sides agree. Two
 * bulk methods sync all options at once: UpdateSourceProperties writes this object's values into
 * Source inside a BeginUpdate/EndUpdate pair, and UpdateOwnProperties reads Source's values back
 * into the dependency properties.
 */
namespace DevExpress.Garsator.RichEdit {
    using System.ComponentModel;
    using System.Windows;
    using DevExpress.Office.Design;
    using DevExpress.Utils;
    using DevExpress.IxriVik.Export;
    using DevExpress.IxriVik.Model;
    #region DXRichEditPlainTextDocumentExporterOptions
    /// <summary>
    /// Source, typed by the generic argument of the base class, is the single
    /// PlainTextDocumentExporterOptions instance that all coerce callbacks and both bulk methods
    /// read and write. Because CreateInstanceCore is overridden, the class sits under Freezable, so
    /// its dependency properties take part in WPF cloning and freezing. Adding an option means
    /// registering its property, giving it a coerce callback, and adding it to both bulk methods.
    /// </summary>
    public class DXRichEditPlainTextDocumentExporterOptions : DXRichEditOptionsBase<PlainTextDocumentExporterOptions> {
        #region Properties

        #region Encoding
        /// <summary>
        /// Registers Encoding with DXEncoding.Default as its default. The metadata sends changes to
        /// OnEncodingChanged and every set value through OnEncodingCoerceValue, which is how a
        /// value assigned here reaches Source.Encoding. The same registration pattern repeats for
        /// each option below; only the name, type, default and target member of Source differ.
        /// </summary>
        public static readonly DependencyProperty EncodingProperty = DependencyProperty.Register("Encoding", typeof(System.Text.Encoding), typeof(DXRichEditPlainTextDocumentExporterOptions), new FrameworkPropertyMetadata(DXEncoding.Default, (d, e) => ((DXRichEditPlainTextDocumentExporterOptions)d).OnEncodingChanged((System.Text.Encoding)e.OldValue, (System.Text.Encoding)e.NewValue), (d, v) => { return ((DXRichEditPlainTextDocumentExporterOptions)d).OnEncodingCoerceValue((System.Text.Encoding)v); }));

        void OnEncodingChanged(System.Text.Encoding oldValue, System.Text.Encoding newValue) {
        }

        /// <summary>
        /// Runs when WPF coerces Encoding, for example on SetValue from the setter. The lambda that
        /// assigns Source.Encoding is handed to UpdateSourceProperty; if that call returns true,
        /// whatever Source.Encoding holds afterwards is returned and becomes the effective value.
        /// Example: setting UTF-8 calls this with UTF-8; on a true result, if Source kept UTF-8 the
        /// getter returns UTF-8, and if Source stored some other encoding the getter returns that
        /// one instead.
        /// </summary>
        object OnEncodingCoerceValue(System.Text.Encoding value) {
            if (UpdateSourceProperty(() => Source.Encoding = value))
                return Source.Encoding;
            // Reached when UpdateSourceProperty returns false; the dependency property then keeps
            // the value exactly as passed in, with no read-back from Source.
            return value;
        }

        /// <summary>
        /// EncodingConverter is attached as the type converter, so XAML attribute text and
        /// property-grid input for Encoding are converted through it into an Encoding object.
        /// </summary>
        [
        DescriptionAttribute("Gets or sets the character encoding for exported text. This is a dependency property."),
        TypeConverter(typeof(EncodingConverter))
        ]
        public System.Text.Encoding Encoding {
            // Returns the effective value, which is the coerced one, so it can differ from the
            // value last passed to the setter when the read-back from Source returned something
            // else.
            get { return (System.Text.Encoding)GetValue(EncodingProperty); }
            set { SetValue(EncodingProperty, value); }
        }
        #endregion

        #region ExportHiddenText
        /// <summary>
        /// Hidden text defaults to false. Set values go into Source.ExportHiddenText through
        /// OnExportHiddenTextCoerceValue.
        /// </summary>
        public static readonly DependencyProperty ExportHiddenTextProperty = DependencyProperty.Register("ExportHiddenText", typeof(bool), typeof(DXRichEditPlainTextDocumentExporterOptions), new FrameworkPropertyMetadata(false, (d, e) => ((DXRichEditPlainTextDocumentExporterOptions)d).OnExportHiddenTextChanged((bool)e.OldValue, (bool)e.NewValue), (d, v) => { return ((DXRichEditPlainTextDocumentExporterOptions)d).OnExportHiddenTextCoerceValue((bool)v); }));

        void OnExportHiddenTextChanged(bool oldValue, bool newValue) {
        }

        /// <summary>
        /// Same rule as OnEncodingCoerceValue: a true result from UpdateSourceProperty makes
        /// Source.ExportHiddenText the effective value, a false result keeps the incoming value.
        /// </summary>
        object OnExportHiddenTextCoerceValue(bool value) {
            if (UpdateSourceProperty(() => Source.ExportHiddenText = value))
                return Source.ExportHiddenText;
            return value;
        }

        [DescriptionAttribute("Gets or sets whether to export hidden text as plain text. This is a dependency property.")]
        public bool ExportHiddenText {
            get { return (bool)GetValue(ExportHiddenTextProperty); }
            set { SetValue(ExportHiddenTextProperty, value); }
        }
        #endregion

        #region ExportBulletsAndNumbering
        /// <summary>
        /// The only boolean option here that defaults to true, so bullets and numbers are part of
        /// the output unless turned off.
        /// </summary>
        public static readonly DependencyProperty ExportBulletsAndNumberingProperty = DependencyProperty.Register("ExportBulletsAndNumbering", typeof(bool), typeof(DXRichEditPlainTextDocumentExporterOptions), new FrameworkPropertyMetadata(true, (d, e) => ((DXRichEditPlainTextDocumentExporterOptions)d).OnExportBulletsAndNumberingChanged((bool)e.OldValue, (bool)e.NewValue), (d, v) => { return ((DXRichEditPlainTextDocumentExporterOptions)d).OnExportBulletsAndNumberingCoerceValue((bool)v); }));

        void OnExportBulletsAndNumberingChanged(bool oldValue, bool newValue) {
        }

        /// <summary>
        /// A true result from UpdateSourceProperty returns Source.ExportBulletsAndNumbering as the
        /// effective value; otherwise the passed value is kept.
        /// </summary>
        object OnExportBulletsAndNumberingCoerceValue(bool value) {
            if (UpdateSourceProperty(() => Source.ExportBulletsAndNumbering = value))
                return Source.ExportBulletsAndNumbering;
            return value;
        }

        [DescriptionAttribute("Gets or sets whether document lists are distinguished by bullet symbols or numbers in the text output. This is a dependency property.")]
        public bool ExportBulletsAndNumbering {
            get { return (bool)GetValue(ExportBulletsAndNumberingProperty); }
            set { SetValue(ExportBulletsAndNumberingProperty, value); }
        }
        #endregion

        #region ExportListLevelSeparator
        /// <summary>
        /// Defaults to false. No callback in this class links it to ExportBulletsAndNumbering; each
        /// is coerced and stored on its own.
        /// </summary>
        public static readonly DependencyProperty ExportListLevelSeparatorProperty = DependencyProperty.Register("ExportListLevelSeparator", typeof(bool), typeof(DXRichEditPlainTextDocumentExporterOptions), new FrameworkPropertyMetadata(false, (d, e) => ((DXRichEditPlainTextDocumentExporterOptions)d).OnExportListLevelSeparatorChanged((bool)e.OldValue, (bool)e.NewValue), (d, v) => { return ((DXRichEditPlainTextDocumentExporterOptions)d).OnExportListLevelSeparatorCoerceValue((bool)v); }));

        void OnExportListLevelSeparatorChanged(bool oldValue, bool newValue) {
        }

        /// <summary>
        /// Same read-back rule as the other coerce callbacks, applied to
        /// Source.ExportListLevelSeparator.
        /// </summary>
        object OnExportListLevelSeparatorCoerceValue(bool value) {
            if (UpdateSourceProperty(() => Source.ExportListLevelSeparator = value))
                return Source.ExportListLevelSeparator;
            return value;
        }

        [DescriptionAttribute("Gets or sets whether to export a numbering list level separator (a character that follows the number or bullet symbol). This is a dependency property.")]
        public bool ExportListLevelSeparator {
            get { return (bool)GetValue(ExportListLevelSeparatorProperty); }
            set { SetValue(ExportListLevelSeparatorProperty, value); }
        }
        #endregion

        #region FieldCodeStartMarker
        /// <summary>
        /// The three marker strings (field code start, field code end, field result end) each
        /// default to string.Empty. The coerce callback hands the string, null included, to the
        /// lambda unchanged; no check is made in this class.
        /// </summary>
        public static readonly DependencyProperty FieldCodeStartMarkerProperty = DependencyProperty.Register("FieldCodeStartMarker", typeof(string), typeof(DXRichEditPlainTextDocumentExporterOptions), new FrameworkPropertyMetadata(string.Empty, (d, e) => ((DXRichEditPlainTextDocumentExporterOptions)d).OnFieldCodeStartMarkerChanged((string)e.OldValue, (string)e.NewValue), (d, v) => { return ((DXRichEditPlainTextDocumentExporterOptions)d).OnFieldCodeStartMarkerCoerceValue((string)v); }));

        void OnFieldCodeStartMarkerChanged(string oldValue, string newValue) {
        }

        /// <summary>
        /// On a true result from UpdateSourceProperty, the string now held by
        /// Source.FieldCodeStartMarker is returned, so the getter reports Source's copy rather than
        /// the raw input.
        /// </summary>
        object OnFieldCodeStartMarkerCoerceValue(string value) {
            if (UpdateSourceProperty(() => Source.FieldCodeStartMarker = value))
                return Source.FieldCodeStartMarker;
            return value;
        }

        [DescriptionAttribute("Gets or sets a character or a string used to mark the start of a field code in the resulting text. This is a dependency property.")]
        public string FieldCodeStartMarker {
            get { return (string)GetValue(FieldCodeStartMarkerProperty); }
            set { SetValue(FieldCodeStartMarkerProperty, value); }
        }
        #endregion

        #region FieldCodeEndMarker
        /// <summary>
        /// Defaults to string.Empty and is coerced through Source.FieldCodeEndMarker, independently
        /// of the start marker.
        /// </summary>
        public static readonly DependencyProperty FieldCodeEndMarkerProperty = DependencyProperty.Register("FieldCodeEndMarker", typeof(string), typeof(DXRichEditPlainTextDocumentExporterOptions), new FrameworkPropertyMetadata(string.Empty, (d, e) => ((DXRichEditPlainTextDocumentExporterOptions)d).OnFieldCodeEndMarkerChanged((string)e.OldValue, (string)e.NewValue), (d, v) => { return ((DXRichEditPlainTextDocumentExporterOptions)d).OnFieldCodeEndMarkerCoerceValue((string)v); }));

        void OnFieldCodeEndMarkerChanged(string oldValue, string newValue) {
        }

        object OnFieldCodeEndMarkerCoerceValue(string value) {
            if (UpdateSourceProperty(() => Source.FieldCodeEndMarker = value))
                return Source.FieldCodeEndMarker;
            return value;
        }

        [DescriptionAttribute("Gets or sets a character or a string used to mark the end of a field code in the resulting text. This is a dependency property.")]
        public string FieldCodeEndMarker {
            get { return (string)GetValue(FieldCodeEndMarkerProperty); }
            set { SetValue(FieldCodeEndMarkerProperty, value); }
        }
        #endregion

        #region FieldResultEndMarker
        /// <summary>
        /// Defaults to string.Empty; coerced through Source.FieldResultEndMarker with the same
        /// read-back rule.
        /// </summary>
        public static readonly DependencyProperty FieldResultEndMarkerProperty = DependencyProperty.Register("FieldResultEndMarker", typeof(string), typeof(DXRichEditPlainTextDocumentExporterOptions), new FrameworkPropertyMetadata(string.Empty, (d, e) => ((DXRichEditPlainTextDocumentExporterOptions)d).OnFieldResultEndMarkerChanged((string)e.OldValue, (string)e.NewValue), (d, v) => { return ((DXRichEditPlainTextDocumentExporterOptions)d).OnFieldResultEndMarkerCoerceValue((string)v); }));

        void OnFieldResultEndMarkerChanged(string oldValue, string newValue) {
        }

        object OnFieldResultEndMarkerCoerceValue(string value) {
            if (UpdateSourceProperty(() => Source.FieldResultEndMarker = value))
                return Source.FieldResultEndMarker;
            return value;
        }

        [DescriptionAttribute("Gets or sets a character or a string used to mark the end of a field result in the exported text. This is a dependency property.")]
        public string FieldResultEndMarker {
            get { return (string)GetValue(FieldResultEndMarkerProperty); }
            set { SetValue(FieldResultEndMarkerProperty, value); }
        }
        #endregion

        #region FootNoteNumberStringFormat
        /// <summary>
        /// Footnote and endnote number formats are separate properties, each defaulting to
        /// string.Empty, so setting one leaves the other untouched.
        /// </summary>
        public static readonly DependencyProperty FootNoteNumberStringFormatProperty = DependencyProperty.Register("FootNoteNumberStringFormat", typeof(string), typeof(DXRichEditPlainTextDocumentExporterOptions), new FrameworkPropertyMetadata(string.Empty, (d, e) => ((DXRichEditPlainTextDocumentExporterOptions)d).OnFootNoteNumberStringFormatChanged((string)e.OldValue, (string)e.NewValue), (d, v) => { return ((DXRichEditPlainTextDocumentExporterOptions)d).OnFootNoteNumberStringFormatCoerceValue((string)v); }));

        void OnFootNoteNumberStringFormatChanged(string oldValue, string newValue) {
        }

        /// <summary>
        /// Returns Source.FootNoteNumberStringFormat on a true result from UpdateSourceProperty,
        /// else the incoming format string.
        /// </summary>
        object OnFootNoteNumberStringFormatCoerceValue(string value) {
            if (UpdateSourceProperty(() => Source.FootNoteNumberStringFormat = value))
                return Source.FootNoteNumberStringFormat;
            return value;
        }

        [DescriptionAttribute("Gets or sets the format string that specifies how the footnote number is transformed into a plain text string. This is a dependency property.")]
        public string FootNoteNumberStringFormat {
            get { return (string)GetValue(FootNoteNumberStringFormatProperty); }
            set { SetValue(FootNoteNumberStringFormatProperty, value); }
        }
        #endregion

        #region EndNoteNumberStringFormat
        /// <summary>
        /// Defaults to string.Empty; coerced through Source.EndNoteNumberStringFormat.
        /// </summary>
        public static readonly DependencyProperty EndNoteNumberStringFormatProperty = DependencyProperty.Register("EndNoteNumberStringFormat", typeof(string), typeof(DXRichEditPlainTextDocumentExporterOptions), new FrameworkPropertyMetadata(string.Empty, (d, e) => ((DXRichEditPlainTextDocumentExporterOptions)d).OnEndNoteNumberStringFormatChanged((string)e.OldValue, (string)e.NewValue), (d, v) => { return ((DXRichEditPlainTextDocumentExporterOptions)d).OnEndNoteNumberStringFormatCoerceValue((string)v); }));

        void OnEndNoteNumberStringFormatChanged(string oldValue, string newValue) {
        }

        object OnEndNoteNumberStringFormatCoerceValue(string value) {
            if (UpdateSourceProperty(() => Source.EndNoteNumberStringFormat = value))
                return Source.EndNoteNumberStringFormat;
            return value;
        }

        [DescriptionAttribute("Gets or sets the format string that specifies how the endnote number is transformed into a plain text string. This is a dependency property.")]
        public string EndNoteNumberStringFormat {
            get { return (string)GetValue(EndNoteNumberStringFormatProperty); }
            set { SetValue(EndNoteNumberStringFormatProperty, value); }
        }
        #endregion

        #region FootNoteSeparator
        /// <summary>
        /// Footnote and endnote separators are also kept apart, each with a string.Empty default
        /// and its own coerce callback.
        /// </summary>
        public static readonly DependencyProperty FootNoteSeparatorProperty = DependencyProperty.Register("FootNoteSeparator", typeof(string), typeof(DXRichEditPlainTextDocumentExporterOptions), new FrameworkPropertyMetadata(string.Empty, (d, e) => ((DXRichEditPlainTextDocumentExporterOptions)d).OnFootNoteSeparatorChanged((string)e.OldValue, (string)e.NewValue), (d, v) => { return ((DXRichEditPlainTextDocumentExporterOptions)d).OnFootNoteSeparatorCoerceValue((string)v); }));

        void OnFootNoteSeparatorChanged(string oldValue, string newValue) {
        }

        object OnFootNoteSeparatorCoerceValue(string value) {
            if (UpdateSourceProperty(() => Source.FootNoteSeparator = value))
                return Source.FootNoteSeparator;
            return value;
        }

        [DescriptionAttribute("Gets or sets the string used to mark the footnote in the resulting plain text. This is a dependency property.")]
        public string FootNoteSeparator {
            get { return (string)GetValue(FootNoteSeparatorProperty); }
            set { SetValue(FootNoteSeparatorProperty, value); }
        }
        #endregion

        #region EndNoteSeparator
        /// <summary>
        /// Defaults to string.Empty; coerced through Source.EndNoteSeparator.
        /// </summary>
        public static readonly DependencyProperty EndNoteSeparatorProperty = DependencyProperty.Register("EndNoteSeparator", typeof(string), typeof(DXRichEditPlainTextDocumentExporterOptions), new FrameworkPropertyMetadata(string.Empty, (d, e) => ((DXRichEditPlainTextDocumentExporterOptions)d).OnEndNoteSeparatorChanged((string)e.OldValue, (string)e.NewValue), (d, v) => { return ((DXRichEditPlainTextDocumentExporterOptions)d).OnEndNoteSeparatorCoerceValue((string)v); }));

        void OnEndNoteSeparatorChanged(string oldValue, string newValue) {
        }

        object OnEndNoteSeparatorCoerceValue(string value) {
            if (UpdateSourceProperty(() => Source.EndNoteSeparator = value))
                return Source.EndNoteSeparator;
            return value;
        }

        [DescriptionAttribute("Gets or sets the string used to mark the endnote in the resulting plain text. This is a dependency property.")]
        public string EndNoteSeparator {
            get { return (string)GetValue(EndNoteSeparatorProperty); }
            set { SetValue(EndNoteSeparatorProperty, value); }
        }
        #endregion

        #region ExportFinalParagraphMark
        /// <summary>
        /// Enum-typed, defaulting to ExportFinalParagraphMark.Never. The callbacks cast the boxed
        /// values back to the enum before use.
        /// </summary>
        public static readonly DependencyProperty ExportFinalParagraphMarkProperty = DependencyProperty.Register("ExportFinalParagraphMark", typeof(ExportFinalParagraphMark), typeof(DXRichEditPlainTextDocumentExporterOptions), new FrameworkPropertyMetadata(ExportFinalParagraphMark.Never, (d, e) => ((DXRichEditPlainTextDocumentExporterOptions)d).OnExportFinalParagraphMarkChanged((ExportFinalParagraphMark)e.OldValue, (ExportFinalParagraphMark)e.NewValue), (d, v) => { return ((DXRichEditPlainTextDocumentExporterOptions)d).OnExportFinalParagraphMarkCoerceValue((ExportFinalParagraphMark)v); }));

        void OnExportFinalParagraphMarkChanged(ExportFinalParagraphMark oldValue, ExportFinalParagraphMark newValue) {
        }

        /// <summary>
        /// On a true result from UpdateSourceProperty, the enum value stored in Source is returned
        /// as the effective value; otherwise the passed value is kept.
        /// </summary>
        object OnExportFinalParagraphMarkCoerceValue(ExportFinalParagraphMark value) {
            if (UpdateSourceProperty(() => Source.ExportFinalParagraphMark = value))
                return Source.ExportFinalParagraphMark;
            return value;
        }

        [DescriptionAttribute("Gets or sets whether to append a new line symbol to the exported text if the range for export ends with a paragraph mark. This is a dependency property.")]
        public ExportFinalParagraphMark ExportFinalParagraphMark {
            get { return (ExportFinalParagraphMark)GetValue(ExportFinalParagraphMarkProperty); }
            set { SetValue(ExportFinalParagraphMarkProperty, value); }
        }
        #endregion

        #region ExportedDocumentProperties
        /// <summary>
        /// Defaults to DocumentPropertyNames.All, so out of the box every value of that type is
        /// selected for export.
        /// </summary>
        public static readonly DependencyProperty ExportedDocumentPropertiesProperty = DependencyProperty.Register("ExportedDocumentProperties", typeof(DocumentPropertyNames), typeof(DXRichEditPlainTextDocumentExporterOptions), new FrameworkPropertyMetadata(DocumentPropertyNames.All, (d, e) => ((DXRichEditPlainTextDocumentExporterOptions)d).OnExportedDocumentPropertiesChanged((DocumentPropertyNames)e.OldValue, (DocumentPropertyNames)e.NewValue), (d, v) => { return ((DXRichEditPlainTextDocumentExporterOptions)d).OnExportedDocumentPropertiesCoerceValue((DocumentPropertyNames)v); }));

        void OnExportedDocumentPropertiesChanged(DocumentPropertyNames oldValue, DocumentPropertyNames newValue) {
        }

        /// <summary>
        /// Same coerce pattern, writing to and reading back from Source.ExportedDocumentProperties.
        /// </summary>
        object OnExportedDocumentPropertiesCoerceValue(DocumentPropertyNames value) {
            if (UpdateSourceProperty(() => Source.ExportedDocumentProperties = value))
                return Source.ExportedDocumentProperties;
            return value;
        }

        [DescriptionAttribute("Gets or sets the document properties being exported. This is a dependency property.")]
        public DocumentPropertyNames ExportedDocumentProperties {
            get { return (DocumentPropertyNames)GetValue(ExportedDocumentPropertiesProperty); }
            set { SetValue(ExportedDocumentPropertiesProperty, value); }
        }
        #endregion

        #region TargetUri
        /// <summary>
        /// Typed as a plain string with a string.Empty default; this class does no URI parsing or
        /// validation, it only passes the text to Source.TargetUri.
        /// </summary>
        public static readonly DependencyProperty TargetUriProperty = DependencyProperty.Register("TargetUri", typeof(string), typeof(DXRichEditPlainTextDocumentExporterOptions), new FrameworkPropertyMetadata(string.Empty, (d, e) => ((DXRichEditPlainTextDocumentExporterOptions)d).OnTargetUriChanged((string)e.OldValue, (string)e.NewValue), (d, v) => { return ((DXRichEditPlainTextDocumentExporterOptions)d).OnTargetUriCoerceValue((string)v); }));

        void OnTargetUriChanged(string oldValue, string newValue) {
        }

        /// <summary>
        /// Returns Source.TargetUri on a true result from UpdateSourceProperty, else the incoming
        /// string.
        /// </summary>
        object OnTargetUriCoerceValue(string value) {
            if (UpdateSourceProperty(() => Source.TargetUri = value))
                return Source.TargetUri;
            return value;
        }

        [DescriptionAttribute("Gets or sets the URI of the document being exported. This is a dependency property.")]
        public string TargetUri {
            get { return (string)GetValue(TargetUriProperty); }
            set { SetValue(TargetUriProperty, value); }
        }
        #endregion
        #endregion

        /// <summary>
        /// Copies all fourteen dependency-property values into Source in one pass, the opposite
        /// direction to UpdateOwnProperties. Unlike the per-property coerce callbacks, it assigns
        /// Source members directly, without UpdateSourceProperty and without any read-back.
        /// </summary>
        protected override void UpdateSourceProperties() {
            // Opens an update batch on Source; every assignment below sits before EndUpdate so the
            // full set is applied inside that one batch.
            Source.BeginUpdate();

            // The getters return effective, already coerced values, so Source receives what this
            // object currently reports rather than an earlier raw input.
            Source.Encoding = Encoding;
            Source.ExportHiddenText = ExportHiddenText;
            Source.ExportBulletsAndNumbering = ExportBulletsAndNumbering;
            Source.ExportListLevelSeparator = ExportListLevelSeparator;
            Source.FieldCodeStartMarker = FieldCodeStartMarker;
            Source.FieldCodeEndMarker = FieldCodeEndMarker;
            Source.FieldResultEndMarker = FieldResultEndMarker;
            Source.FootNoteNumberStringFormat = FootNoteNumberStringFormat;
            Source.EndNoteNumberStringFormat = EndNoteNumberStringFormat;
            Source.FootNoteSeparator = FootNoteSeparator;
            Source.EndNoteSeparator = EndNoteSeparator;
            Source.ExportFinalParagraphMark = ExportFinalParagraphMark;
            Source.ExportedDocumentProperties = ExportedDocumentProperties;
            Source.TargetUri = TargetUri;

            // Closes the batch opened by BeginUpdate, after the last of the fourteen assignments.
            Source.EndUpdate();
        }


        /// <summary>
        /// Pulls Source's current values into the fourteen dependency properties through the base
        /// class's SetPropertyValue, in the same order UpdateSourceProperties writes them. The two
        /// lists must name the same options, or one direction of the sync would leave an option
        /// out.
        /// </summary>
        protected override void UpdateOwnProperties() {
            SetPropertyValue(EncodingProperty, Source.Encoding);
            SetPropertyValue(ExportHiddenTextProperty, Source.ExportHiddenText);
            SetPropertyValue(ExportBulletsAndNumberingProperty, Source.ExportBulletsAndNumbering);
            SetPropertyValue(ExportListLevelSeparatorProperty, Source.ExportListLevelSeparator);
            SetPropertyValue(FieldCodeStartMarkerProperty, Source.FieldCodeStartMarker);
            SetPropertyValue(FieldCodeEndMarkerProperty, Source.FieldCodeEndMarker);
            SetPropertyValue(FieldResultEndMarkerProperty, Source.FieldResultEndMarker);
            SetPropertyValue(FootNoteNumberStringFormatProperty, Source.FootNoteNumberStringFormat);
            SetPropertyValue(EndNoteNumberStringFormatProperty, Source.EndNoteNumberStringFormat);
            SetPropertyValue(FootNoteSeparatorProperty, Source.FootNoteSeparator);
            SetPropertyValue(EndNoteSeparatorProperty, Source.EndNoteSeparator);
            SetPropertyValue(ExportFinalParagraphMarkProperty, Source.ExportFinalParagraphMark);
            SetPropertyValue(ExportedDocumentPropertiesProperty, Source.ExportedDocumentProperties);
            SetPropertyValue(TargetUriProperty, Source.TargetUri);
        }

        #region Freezable

        /// <summary>
        /// Freezable's cloning asks this method for a blank instance of the right type and then
        /// copies property values onto it, so clones stay
        /// DXRichEditPlainTextDocumentExporterOptions; a subclass needs its own override to clone
        /// as itself.
        /// </summary>
        protected override Freezable CreateInstanceCore() {
            // The new instance starts from the registered defaults; the values being cloned are
            // applied to it afterwards by Freezable.
            return new DXRichEditPlainTextDocumentExporterOptions();
        }

        #endregion
    }
    #endregion
}
