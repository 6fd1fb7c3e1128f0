/*
 * Exposes the settings of an OpenXML document exporter options object, held as Source, as WPF
 * dependency properties. Each property's coerce callback writes the incoming value into Source
 * through UpdateSourceProperty and, when that helper returns true, takes the value read back from
 * Source as the effective value. UpdateSourceProperties pushes all eight current values into
 * Source between BeginUpdate and EndUpdate, and UpdateOwnProperties copies the same eight from
 * Source back into the dependency properties. CreateInstanceCore supplies new instances of this
 * exact type whenever the Freezable machinery clones it.
 */
namespace DevExpress.Garsator.RichEdit {
    using DevExpress.Office;
    using DevExpress.Utils.Controls;
    using DevExpress.IxriVik;
    using DevExpress.IxriVik.Export;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Windows;
    using System.ComponentModel;

    /// <summary>
    /// The type argument fixes Source as OpenXmlDocumentExporterOptions, so six flags are set on
    /// Source directly, while ExportedDocumentProperties and TargetUri are reached through a
    /// DocumentExporterOptions cast.
    /// </summary>
    public class DXRichEditOpenXmlDocumentExporterOptions : DXRichEditOptionsBase<OpenXmlDocumentExporterOptions> {
        /// <summary>
        /// Nothing is initialised here; every property starts at the default given in its
        /// registered metadata.
        /// </summary>
        public DXRichEditOpenXmlDocumentExporterOptions() {
        }

        #region AlternateImageFolder
        /// <summary>
        /// Registered with default false, the only boolean option in this class that does not
        /// default to true; both callbacks cast d back to this class and unbox the values before
        /// forwarding them.
        /// </summary>
        public static readonly DependencyProperty AlternateImageFolderProperty =
            DependencyProperty.Register("AlternateImageFolder", typeof(bool), typeof(DXRichEditOpenXmlDocumentExporterOptions),
                new FrameworkPropertyMetadata(false,
                    (d, e) => ((DXRichEditOpenXmlDocumentExporterOptions)d).OnAlternateImageFolderChanged((bool)e.OldValue, (bool)e.NewValue),
                    (d, v) => ((DXRichEditOpenXmlDocumentExporterOptions)d).OnAlternateImageFolderCoerceValue((bool)v)));
        void OnAlternateImageFolderChanged(bool oldValue, bool newValue) {
        }
        /// <summary>
        /// For example, setting AlternateImageFolder to true runs this callback, whose lambda
        /// assigns true to Source.AlternateImageFolder; if UpdateSourceProperty returns true, the
        /// dependency property stores whatever Source now reports, otherwise it keeps the requested
        /// true without reading Source.
        /// </summary>
        object OnAlternateImageFolderCoerceValue(bool value) {
            return (UpdateSourceProperty(() => Source.AlternateImageFolder = value)) ? Source.AlternateImageFolder : value;
        }
        [DescriptionAttribute("Specifies the directory in which the RichEdit control should save document images.")]
        public bool AlternateImageFolder {
            get { return (bool)GetValue(AlternateImageFolderProperty); }
            set { SetValue(AlternateImageFolderProperty, value); }
        }
        #endregion

        #region LimitBookmarkNameTo40Chars
        /// <summary>
        /// Defaults to true, and the same default is shared by the style-name, font-name,
        /// compatibility and alternate-style-name options.
        /// </summary>
        public static readonly DependencyProperty LimitBookmarkNameTo40CharsProperty =
            DependencyProperty.Register("LimitBookmarkNameTo40Chars", typeof(bool), typeof(DXRichEditOpenXmlDocumentExporterOptions),
                new FrameworkPropertyMetadata(true,
                    (d, e) => ((DXRichEditOpenXmlDocumentExporterOptions)d).OnLimitBookmarkNameTo40CharsChanged((bool)e.OldValue, (bool)e.NewValue),
                    (d, v) => ((DXRichEditOpenXmlDocumentExporterOptions)d).OnLimitBookmarkNameTo40CharsCoerceValue((bool)v)));
        void OnLimitBookmarkNameTo40CharsChanged(bool oldValue, bool newValue) {
        }
        /// <summary>
        /// Uses the same write-then-read-back pattern as AlternateImageFolder, so the stored value
        /// matches Source whenever UpdateSourceProperty returns true.
        /// </summary>
        object OnLimitBookmarkNameTo40CharsCoerceValue(bool value) {
            return (UpdateSourceProperty(() => Source.LimitBookmarkNameTo40Chars = value)) ? Source.LimitBookmarkNameTo40Chars : value;
        }
        [DescriptionAttribute("Gets or sets whether bookmark names longer than 40 characters should be automatically renamed in the exported file.")]
        public bool LimitBookmarkNameTo40Chars {
            get { return (bool)GetValue(LimitBookmarkNameTo40CharsProperty); }
            set { SetValue(LimitBookmarkNameTo40CharsProperty, value); }
        }
        #endregion

        #region LimitStyleNameTo253Chars
        /// <summary>
        /// A new option must follow this layout: a registration whose coerce callback writes to
        /// Source, a CLR wrapper, and matching lines in both UpdateSourceProperties and
        /// UpdateOwnProperties.
        /// </summary>
        public static readonly DependencyProperty LimitStyleNameTo253CharsProperty =
            DependencyProperty.Register("LimitStyleNameTo253Chars", typeof(bool), typeof(DXRichEditOpenXmlDocumentExporterOptions),
                new FrameworkPropertyMetadata(true,
                    (d, e) => ((DXRichEditOpenXmlDocumentExporterOptions)d).OnLimitStyleNameTo253CharsChanged((bool)e.OldValue, (bool)e.NewValue),
                    (d, v) => ((DXRichEditOpenXmlDocumentExporterOptions)d).OnLimitStyleNameTo253CharsCoerceValue((bool)v)));
        void OnLimitStyleNameTo253CharsChanged(bool oldValue, bool newValue) {
        }
        object OnLimitStyleNameTo253CharsCoerceValue(bool value) {
            return (UpdateSourceProperty(() => Source.LimitStyleNameTo253Chars = value)) ? Source.LimitStyleNameTo253Chars : value;
        }
        [DescriptionAttribute("Gets or sets whether a style with a name longer than 253 characters should be automatically renamed in the exported file.")]
        public bool LimitStyleNameTo253Chars {
            get { return (bool)GetValue(LimitStyleNameTo253CharsProperty); }
            set { SetValue(LimitStyleNameTo253CharsProperty, value); }
        }
        #endregion

        #region LimitFontNameTo31Chars
        /// <summary>
        /// Like the other options, the change callback does nothing; the coerce callback is where
        /// the value reaches Source.
        /// </summary>
        public static readonly DependencyProperty LimitFontNameTo31CharsProperty =
            DependencyProperty.Register("LimitFontNameTo31Chars", typeof(bool), typeof(DXRichEditOpenXmlDocumentExporterOptions),
                new FrameworkPropertyMetadata(true,
                    (d, e) => ((DXRichEditOpenXmlDocumentExporterOptions)d).OnLimitFontNameTo31CharsChanged((bool)e.OldValue, (bool)e.NewValue),
                    (d, v) => ((DXRichEditOpenXmlDocumentExporterOptions)d).OnLimitFontNameTo31CharsCoerceValue((bool)v)));
        void OnLimitFontNameTo31CharsChanged(bool oldValue, bool newValue) {
        }
        object OnLimitFontNameTo31CharsCoerceValue(bool value) {
            return (UpdateSourceProperty(() => Source.LimitFontNameTo31Chars = value)) ? Source.LimitFontNameTo31Chars : value;
        }
        [DescriptionAttribute("Gets or sets whether font names longer than 31 characters should be truncated in the exported file.")]
        public bool LimitFontNameTo31Chars {
            get { return (bool)GetValue(LimitFontNameTo31CharsProperty); }
            set { SetValue(LimitFontNameTo31CharsProperty, value); }
        }
        #endregion

        #region ExportCompatibilitySettings
        /// <summary>
        /// Defaults to true; the change and coerce callbacks unbox e.OldValue, e.NewValue and v as
        /// bool, matching the registered type.
        /// </summary>
        public static readonly DependencyProperty ExportCompatibilitySettingsProperty =
            DependencyProperty.Register("ExportCompatibilitySettings", typeof(bool), typeof(DXRichEditOpenXmlDocumentExporterOptions),
                new FrameworkPropertyMetadata(true,
                    (d, e) => ((DXRichEditOpenXmlDocumentExporterOptions)d).OnExportCompatibilitySettingsChanged((bool)e.OldValue, (bool)e.NewValue),
                    (d, v) => ((DXRichEditOpenXmlDocumentExporterOptions)d).OnExportCompatibilitySettingsCoerceValue((bool)v)));
        void OnExportCompatibilitySettingsChanged(bool oldValue, bool newValue) {
        }
        object OnExportCompatibilitySettingsCoerceValue(bool value) {
            return (UpdateSourceProperty(() => Source.ExportCompatibilitySettings = value)) ? Source.ExportCompatibilitySettings : value;
        }
        [DescriptionAttribute("Gets or sets whether to export the document compatibility settings.")]
        public bool ExportCompatibilitySettings {
            get { return (bool)GetValue(ExportCompatibilitySettingsProperty); }
            set { SetValue(ExportCompatibilitySettingsProperty, value); }
        }
        #endregion

        #region AllowAlternateStyleNames
        /// <summary>
        /// Defaults to true and is synchronised exactly like the other boolean options.
        /// </summary>
        public static readonly DependencyProperty AllowAlternateStyleNamesProperty =
            DependencyProperty.Register("AllowAlternateStyleNames", typeof(bool), typeof(DXRichEditOpenXmlDocumentExporterOptions),
                new FrameworkPropertyMetadata(true,
                    (d, e) => ((DXRichEditOpenXmlDocumentExporterOptions)d).OnAllowAlternateStyleNamesChanged((bool)e.OldValue, (bool)e.NewValue),
                    (d, v) => ((DXRichEditOpenXmlDocumentExporterOptions)d).OnAllowAlternateStyleNamesCoerceValue((bool)v)));
        void OnAllowAlternateStyleNamesChanged(bool oldValue, bool newValue) {
        }
        object OnAllowAlternateStyleNamesCoerceValue(bool value) {
            return (UpdateSourceProperty(() => Source.AllowAlternateStyleNames = value)) ? Source.AllowAlternateStyleNames : value;
        }
        [DescriptionAttribute("Gets or sets whether the alternate names (aliases) for built-in styles are allowed in the exported file.")]
        public bool AllowAlternateStyleNames {
            get { return (bool)GetValue(AllowAlternateStyleNamesProperty); }
            set { SetValue(AllowAlternateStyleNamesProperty, value); }
        }
        #endregion

        #region ExportedDocumentProperties
        /// <summary>
        /// Registered with the enum type DocumentPropertyNames and default
        /// DocumentPropertyNames.All, and unboxed to that enum in both callbacks.
        /// </summary>
        public static readonly DependencyProperty ExportedDocumentPropertiesProperty =
            DependencyProperty.Register("ExportedDocumentProperties", typeof(DocumentPropertyNames), typeof(DXRichEditOpenXmlDocumentExporterOptions),
                new FrameworkPropertyMetadata(DocumentPropertyNames.All,
                    (d, e) => ((DXRichEditOpenXmlDocumentExporterOptions)d).OnExportedDocumentPropertiesChanged((DocumentPropertyNames)e.OldValue, (DocumentPropertyNames)e.NewValue),
                    (d, v) => ((DXRichEditOpenXmlDocumentExporterOptions)d).OnExportedDocumentPropertiesCoerceValue((DocumentPropertyNames)v)));
        void OnExportedDocumentPropertiesChanged(DocumentPropertyNames oldValue, DocumentPropertyNames newValue) {
        }
        object OnExportedDocumentPropertiesCoerceValue(DocumentPropertyNames value) {
            // Source is cast to DocumentExporterOptions here and in both bulk methods; if Source
            // is not that type, the cast throws InvalidCastException.
            return (UpdateSourceProperty(() => ((DocumentExporterOptions)Source).ExportedDocumentProperties = value)) ? ((DocumentExporterOptions)Source).ExportedDocumentProperties : value;
        }
        [DescriptionAttribute("Gets or sets the document properties being exported.")]
        public DocumentPropertyNames ExportedDocumentProperties {
            get { return (DocumentPropertyNames)GetValue(ExportedDocumentPropertiesProperty); }
            set { SetValue(ExportedDocumentPropertiesProperty, value); }
        }
        #endregion

        #region TargetUri
        /// <summary>
        /// Defaults to string.Empty rather than null; a null value can still be assigned and is
        /// passed to Source unchanged by the coerce callback.
        /// </summary>
        public static readonly DependencyProperty TargetUriProperty =
            DependencyProperty.Register("TargetUri", typeof(string), typeof(DXRichEditOpenXmlDocumentExporterOptions),
                new FrameworkPropertyMetadata(string.Empty,
                    (d, e) => ((DXRichEditOpenXmlDocumentExporterOptions)d).OnTargetUriChanged((string)e.OldValue, (string)e.NewValue),
                    (d, v) => ((DXRichEditOpenXmlDocumentExporterOptions)d).OnTargetUriCoerceValue((string)v)));
        void OnTargetUriChanged(string oldValue, string newValue) {
        }
        object OnTargetUriCoerceValue(string value) {
            // Uses the same DocumentExporterOptions cast as ExportedDocumentProperties, so the
            // value is read back through that same cast when UpdateSourceProperty returns true.
            return (UpdateSourceProperty(() => ((DocumentExporterOptions)Source).TargetUri = value)) ? ((DocumentExporterOptions)Source).TargetUri : value;
        }
        [DescriptionAttribute("Gets or sets the URI of the document being exported.")]
        public string TargetUri {
            get { return (string)GetValue(TargetUriProperty); }
            set { SetValue(TargetUriProperty, value); }
        }
        #endregion

        /// <summary>
        /// Copies every current dependency-property value into Source, in the opposite direction
        /// from UpdateOwnProperties.
        /// </summary>
        protected override void UpdateSourceProperties() {
            // The eight assignments that follow sit between BeginUpdate and EndUpdate, so both
            // calls must stay paired around them.
            Source.BeginUpdate();
            Source.AlternateImageFolder = AlternateImageFolder;
            Source.LimitBookmarkNameTo40Chars = LimitBookmarkNameTo40Chars;
            Source.LimitStyleNameTo253Chars = LimitStyleNameTo253Chars;
            Source.LimitFontNameTo31Chars = LimitFontNameTo31Chars;
            Source.ExportCompatibilitySettings = ExportCompatibilitySettings;
            Source.AllowAlternateStyleNames = AllowAlternateStyleNames;
            ((DocumentExporterOptions)Source).ExportedDocumentProperties = ExportedDocumentProperties;
            ((DocumentExporterOptions)Source).TargetUri = TargetUri;
            // Closes the update opened by BeginUpdate above.
            Source.EndUpdate();
        }
        /// <summary>
        /// Reads each value from Source and stores it with SetPropertyValue; the same eight
        /// properties, with the same casts, appear here as in UpdateSourceProperties, and the two
        /// lists must be kept in step.
        /// </summary>
        protected override void UpdateOwnProperties() {
            SetPropertyValue(AlternateImageFolderProperty, Source.AlternateImageFolder);
            SetPropertyValue(LimitBookmarkNameTo40CharsProperty, Source.LimitBookmarkNameTo40Chars);
            SetPropertyValue(LimitStyleNameTo253CharsProperty, Source.LimitStyleNameTo253Chars);
            SetPropertyValue(LimitFontNameTo31CharsProperty, Source.LimitFontNameTo31Chars);
            SetPropertyValue(ExportCompatibilitySettingsProperty, Source.ExportCompatibilitySettings);
            SetPropertyValue(AllowAlternateStyleNamesProperty, Source.AllowAlternateStyleNames);
            SetPropertyValue(ExportedDocumentPropertiesProperty, ((DocumentExporterOptions)Source).ExportedDocumentProperties);
            SetPropertyValue(TargetUriProperty, ((DocumentExporterOptions)Source).TargetUri);
        }
        /// <summary>
        /// Freezable cloning creates the copy through this override, so it must return this class
        /// and not a base type.
        /// </summary>
        protected override Freezable CreateInstanceCore() {
            return new DXRichEditOpenXmlDocumentExporterOptions();
        }
    }
}
