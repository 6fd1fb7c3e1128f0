/*
 * Exposes the settings of an OpenXML document importer options object, held as Source, as WPF
 * dependency properties. Four scalar settings use the write-then-read-back coerce pattern and are
 * copied in bulk by UpdateSourceProperties and UpdateOwnProperties. The field-update settings live
 * in a nested DXRichEditUpdateFieldOptions object, which is linked to Source.UpdateField instead
 * of being copied by value. The nested object is created in the constructor, relinked when it is
 * replaced or when Source changes, and invalidated together with this object.
 */
namespace DevExpress.Garsator.RichEdit {
    using DevExpress.Office;
    using DevExpress.Utils.Controls;
    using DevExpress.Office.Utils;
    using DevExpress.IxriVik;
    using DevExpress.IxriVik.Import;
    using System;
    using System.Windows;
    using System.ComponentModel;

    /// <summary>
    /// Source is typed as OpenXmlDocumentImporterOptions, and IgnoreParseErrors and SourceUri are
    /// reached through casts to XmlBasedDocumentImporterOptions and DocumentImporterOptions.
    /// </summary>
    public class DXRichEditOpenXmlDocumentImporterOptions : DXRichEditOptionsBase<OpenXmlDocumentImporterOptions> {
        public DXRichEditOpenXmlDocumentImporterOptions() {
            // The registered default for UpdateFieldOptions is null, so each instance creates its
            // own nested object here. SetCurrentValue raises OnUpdateFieldOptionsChanged, which
            // links to Source only if Source is already non-null.
            SetCurrentValue(UpdateFieldOptionsProperty, new DXRichEditUpdateFieldOptions());
        }

        #region IgnoreDeletedText
        /// <summary>
        /// Defaults to false; the coerce callback writes straight to Source.IgnoreDeletedText.
        /// </summary>
        public static readonly DependencyProperty IgnoreDeletedTextProperty =
            DependencyProperty.Register("IgnoreDeletedText", typeof(bool), typeof(DXRichEditOpenXmlDocumentImporterOptions),
                new FrameworkPropertyMetadata(false,
                    (d, e) => ((DXRichEditOpenXmlDocumentImporterOptions)d).OnIgnoreDeletedTextChanged((bool)e.OldValue, (bool)e.NewValue),
                    (d, v) => ((DXRichEditOpenXmlDocumentImporterOptions)d).OnIgnoreDeletedTextCoerceValue((bool)v)));
        void OnIgnoreDeletedTextChanged(bool oldValue, bool newValue) {
        }
        /// <summary>
        /// Same pattern as the exporter options: Source's value replaces the requested one only
        /// when UpdateSourceProperty returns true.
        /// </summary>
        object OnIgnoreDeletedTextCoerceValue(bool value) {
            return (UpdateSourceProperty(() => Source.IgnoreDeletedText = value)) ? Source.IgnoreDeletedText : value;
        }
        /// <summary>
        /// These attributes hide the property from property grids and from IntelliSense, while it
        /// stays fully usable in code and bindings.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        [DescriptionAttribute("Gets or sets whether to ignore the text deleted using the MS Word Track Changes feature while loading a document in OpenXML format. This is a dependency property.")]
        public bool IgnoreDeletedText {
            get { return (bool)GetValue(IgnoreDeletedTextProperty); }
            set { SetValue(IgnoreDeletedTextProperty, value); }
        }
        #endregion

        #region IgnoreInsertedText
        /// <summary>
        /// Defaults to false and mirrors IgnoreDeletedText in every respect.
        /// </summary>
        public static readonly DependencyProperty IgnoreInsertedTextProperty =
            DependencyProperty.Register("IgnoreInsertedText", typeof(bool), typeof(DXRichEditOpenXmlDocumentImporterOptions),
                new FrameworkPropertyMetadata(false,
                    (d, e) => ((DXRichEditOpenXmlDocumentImporterOptions)d).OnIgnoreInsertedTextChanged((bool)e.OldValue, (bool)e.NewValue),
                    (d, v) => ((DXRichEditOpenXmlDocumentImporterOptions)d).OnIgnoreInsertedTextCoerceValue((bool)v)));
        void OnIgnoreInsertedTextChanged(bool oldValue, bool newValue) {
        }
        object OnIgnoreInsertedTextCoerceValue(bool value) {
            return (UpdateSourceProperty(() => Source.IgnoreInsertedText = value)) ? Source.IgnoreInsertedText : value;
        }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        [DescriptionAttribute("Gets or sets whether to ignore the text inserted using the MS Word Track Changes feature while loading a document in OpenXML format. This is a dependency property.")]
        public bool IgnoreInsertedText {
            get { return (bool)GetValue(IgnoreInsertedTextProperty); }
            set { SetValue(IgnoreInsertedTextProperty, value); }
        }
        #endregion

        #region IgnoreParseErrors
        public static readonly DependencyProperty IgnoreParseErrorsProperty =
            DependencyProperty.Register("IgnoreParseErrors", typeof(bool), typeof(DXRichEditOpenXmlDocumentImporterOptions),
                new FrameworkPropertyMetadata(false,
                    (d, e) => ((DXRichEditOpenXmlDocumentImporterOptions)d).OnIgnoreParseErrorsChanged((bool)e.OldValue, (bool)e.NewValue),
                    (d, v) => ((DXRichEditOpenXmlDocumentImporterOptions)d).OnIgnoreParseErrorsCoerceValue((bool)v)));
        void OnIgnoreParseErrorsChanged(bool oldValue, bool newValue) {
        }
        object OnIgnoreParseErrorsCoerceValue(bool value) {
            // Reads and writes IgnoreParseErrors through an XmlBasedDocumentImporterOptions cast,
            // which throws InvalidCastException if Source is not that type.
            return (UpdateSourceProperty(() => ((XmlBasedDocumentImporterOptions)Source).IgnoreParseErrors = value)) ? ((XmlBasedDocumentImporterOptions)Source).IgnoreParseErrors : value;
        }
        [DescriptionAttribute("Gets or sets whether to ignore invalid constructions while parsing a file in OpenXML format. This is a dependency property.")]
        public bool IgnoreParseErrors {
            get { return (bool)GetValue(IgnoreParseErrorsProperty); }
            set { SetValue(IgnoreParseErrorsProperty, value); }
        }
        #endregion

        #region SourceUri
        /// <summary>
        /// Defaults to string.Empty and goes through a DocumentImporterOptions cast on every access
        /// to Source.
        /// </summary>
        public static readonly DependencyProperty SourceUriProperty =
            DependencyProperty.Register("SourceUri", typeof(string), typeof(DXRichEditOpenXmlDocumentImporterOptions),
                new FrameworkPropertyMetadata(string.Empty,
                    (d, e) => ((DXRichEditOpenXmlDocumentImporterOptions)d).OnSourceUriChanged((string)e.OldValue, (string)e.NewValue),
                    (d, v) => ((DXRichEditOpenXmlDocumentImporterOptions)d).OnSourceUriCoerceValue((string)v)));
        void OnSourceUriChanged(string oldValue, string newValue) {
        }
        object OnSourceUriCoerceValue(string value) {
            return (UpdateSourceProperty(() => ((DocumentImporterOptions)Source).SourceUri = value)) ? ((DocumentImporterOptions)Source).SourceUri : value;
        }
        [DescriptionAttribute("Gets or sets the base URI for the external content of the document. This is a dependency property.")]
        public string SourceUri {
            get { return (string)GetValue(SourceUriProperty); }
            set { SetValue(SourceUriProperty, value); }
        }
        #endregion

        #region UpdateFieldOptions
        /// <summary>
        /// Defaults to null in the metadata; the constructor supplies the real instance.
        /// </summary>
        public static readonly DependencyProperty UpdateFieldOptionsProperty =
            DependencyProperty.Register("UpdateFieldOptions", typeof(DXRichEditUpdateFieldOptions), typeof(DXRichEditOpenXmlDocumentImporterOptions),
                new FrameworkPropertyMetadata(null,
                    (d, e) => ((DXRichEditOpenXmlDocumentImporterOptions)d).OnUpdateFieldOptionsChanged((DXRichEditUpdateFieldOptions)e.OldValue, (DXRichEditUpdateFieldOptions)e.NewValue),
                    (d, v) => ((DXRichEditOpenXmlDocumentImporterOptions)d).OnUpdateFieldOptionsCoerceValue((DXRichEditUpdateFieldOptions)v)));
        /// <summary>
        /// Handles replacement of the nested options object, not changes to its individual
        /// settings.
        /// </summary>
        void OnUpdateFieldOptionsChanged(DXRichEditUpdateFieldOptions oldValue, DXRichEditUpdateFieldOptions newValue) {
            // The outgoing object is invalidated so that it no longer writes into Source once it
            // has been detached from this object.
            if (oldValue != null)
                oldValue.Invalidate();
            // The new object is linked only when both it and Source exist; if Source is still
            // null, OnSourceChanged performs the link later. Assigning null leaves nothing linked.
            if (newValue != null && Source != null) {
                UpdateFieldOptions dest = Source.UpdateField;
                if (dest != null)
                    newValue.SetSource(dest);
            }
        }
        /// <summary>
        /// The value is returned unchanged and, unlike the scalar options, is not written to
        /// Source; syncing is handled through SetSource instead.
        /// </summary>
        object OnUpdateFieldOptionsCoerceValue(DXRichEditUpdateFieldOptions value) {
            return value;
        }
        [DescriptionAttribute("Provides access to options that specify whether a certain document field is updated during import. This is a dependency property.")]
        public DXRichEditUpdateFieldOptions UpdateFieldOptions {
            get { return (DXRichEditUpdateFieldOptions)GetValue(UpdateFieldOptionsProperty); }
            set { SetValue(UpdateFieldOptionsProperty, value); }
        }
        #endregion

        /// <summary>
        /// Only the four scalar settings are pushed to Source here, between BeginUpdate and
        /// EndUpdate; UpdateFieldOptions is left out because it is linked by reference instead.
        /// </summary>
        protected override void UpdateSourceProperties() {
            Source.BeginUpdate();
            Source.IgnoreDeletedText = IgnoreDeletedText;
            Source.IgnoreInsertedText = IgnoreInsertedText;
            ((XmlBasedDocumentImporterOptions)Source).IgnoreParseErrors = IgnoreParseErrors;
            ((DocumentImporterOptions)Source).SourceUri = SourceUri;
            Source.EndUpdate();
        }
        /// <summary>
        /// Pulls the same four scalar values back from Source; the nested field options are not
        /// refreshed here.
        /// </summary>
        protected override void UpdateOwnProperties() {
            SetPropertyValue(IgnoreDeletedTextProperty, Source.IgnoreDeletedText);
            SetPropertyValue(IgnoreInsertedTextProperty, Source.IgnoreInsertedText);
            SetPropertyValue(IgnoreParseErrorsProperty, ((XmlBasedDocumentImporterOptions)Source).IgnoreParseErrors);
            SetPropertyValue(SourceUriProperty, ((DocumentImporterOptions)Source).SourceUri);
        }
        /// <summary>
        /// Relinks the nested field options, when not null, to the new source.
        /// </summary>
        protected override void OnSourceChanged() {
            base.OnSourceChanged();
            if (UpdateFieldOptions != null)
                UpdateFieldOptions.SetSource(((DocumentImporterOptions)Source).UpdateField);
        }
        /// <summary>
        /// Cascades invalidation to the nested options so they stop writing to the old source,
        /// when UpdateFieldOptions is not null.
        /// </summary>
        protected internal override void Invalidate() {
            base.Invalidate();
            if (UpdateFieldOptions != null)
                UpdateFieldOptions.Invalidate();
        }
        /// <summary>
        /// Ignores sender and e and turns any event it is attached to into a special-property
        /// change notification.
        /// </summary>
        void onSpecialPropertyChanged(object sender, EventArgs e) {
            RaiseSpecialPropertyChanged();
        }

        /// <summary>
        /// Returns this concrete type so that Freezable clones remain importer options; the clone's
        /// constructor creates its own nested field options.
        /// </summary>
        protected override Freezable CreateInstanceCore() {
            return new DXRichEditOpenXmlDocumentImporterOptions();
        }
    }
}
