/*
 * Mirrors a rich edit copy-paste options object, held by the generic base as Source, as four WPF
 * dependency properties so they can be bound and styled. Each property's coerce callback writes
 * the requested value into Source through UpdateSourceProperty. When that call returns true, the
 * value Source then reports is used instead. UpdateSourceProperties pushes every current value
 * into Source in one batch. UpdateOwnProperties pulls the values back from Source, so the two stay
 * in step whichever side changed last.
 */
using System;
using System.ComponentModel;
using System.Windows;

namespace DevExpress.Garsator.RichEdit {
    public class DXRichEditCopyPasteOptions :
        DXRichEditOptionsBase<IxriVik.CopyPasteOptions> {
        public DXRichEditCopyPasteOptions() {
        }
        /// <summary>
        /// Left empty because syncing with Source is done in the coerce callback, which WPF runs
        /// before this change callback.
        /// </summary>
        void OnInsertOptionsChanged(IxriVik.API.Native.InsertOptions oldValue, IxriVik.API.Native.InsertOptions newValue) {
        }
        /// <summary>
        /// When UpdateSourceProperty returns true, Source's stored value is read back and becomes
        /// the effective value. For example, if 2 is requested and Source ends up holding 1, the
        /// property reads 1. When it returns false, the requested value is kept unchanged.
        /// </summary>
        object OnInsertOptionsCoerceValue(IxriVik.API.Native.InsertOptions value) {
            if(UpdateSourceProperty(() => { Source.InsertOptions = value; }))
                return Source.InsertOptions;
            return value;
        }
        [Description("Gets or sets options specifying how formatting is applied to the last paragraph of a numbered list inserted into a document. This is a dependency property.")]
        public IxriVik.API.Native.InsertOptions InsertOptions {
            get { return (IxriVik.API.Native.InsertOptions)GetValue(InsertOptionsProperty); }
            set { SetValue(InsertOptionsProperty, value); }
        }
        /// <summary>
        /// The default is the enum member whose numeric value is 1. The metadata routes both
        /// callbacks to the instance methods, so a change on one instance never touches another.
        /// </summary>
        public static readonly DependencyProperty InsertOptionsProperty =
            DependencyProperty.Register("InsertOptions",
            typeof(IxriVik.API.Native.InsertOptions),
            typeof(DXRichEditCopyPasteOptions),
            new FrameworkPropertyMetadata((IxriVik.API.Native.InsertOptions)1, (d, e) => ((DXRichEditCopyPasteOptions)d).OnInsertOptionsChanged((IxriVik.API.Native.InsertOptions)e.OldValue, (IxriVik.API.Native.InsertOptions)e.NewValue), (d, v) => ((DXRichEditCopyPasteOptions)d).OnInsertOptionsCoerceValue((IxriVik.API.Native.InsertOptions)v)));
        void OnTabInsertOptionsChanged(IxriVik.API.Native.InsertOptions oldValue, IxriVik.API.Native.InsertOptions newValue) {
        }
        /// <summary>
        /// Same read-back rule as InsertOptions, applied to Source.TabInsertOptions.
        /// </summary>
        object OnTabInsertOptionsCoerceValue(IxriVik.API.Native.InsertOptions value) {
            if(UpdateSourceProperty(() => { Source.TabInsertOptions = value; }))
                return Source.TabInsertOptions;
            return value;
        }
        /// <summary>
        /// Hidden from property grids and IntelliSense, but still fully settable from code and
        /// XAML.
        /// </summary>
        [Description("Gets or sets how to set tab stops in the inserted paragraph."), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public IxriVik.API.Native.InsertOptions TabInsertOptions {
            get { return (IxriVik.API.Native.InsertOptions)GetValue(TabInsertOptionsProperty); }
            set { SetValue(TabInsertOptionsProperty, value); }
        }
        /// <summary>
        /// The default is the enum member with numeric value 0, unlike InsertOptions, which
        /// defaults to 1.
        /// </summary>
        public static readonly DependencyProperty TabInsertOptionsProperty =
            DependencyProperty.Register("TabInsertOptions",
            typeof(IxriVik.API.Native.InsertOptions),
            typeof(DXRichEditCopyPasteOptions),
            new FrameworkPropertyMetadata((IxriVik.API.Native.InsertOptions)0, (d, e) => ((DXRichEditCopyPasteOptions)d).OnTabInsertOptionsChanged((IxriVik.API.Native.InsertOptions)e.OldValue, (IxriVik.API.Native.InsertOptions)e.NewValue), (d, v) => ((DXRichEditCopyPasteOptions)d).OnTabInsertOptionsCoerceValue((IxriVik.API.Native.InsertOptions)v)));
        void OnMaintainDocumentSectionSettingsChanged(bool oldValue, bool newValue) {
        }
        /// <summary>
        /// Returns Source's bool when UpdateSourceProperty reports true, otherwise the bool that
        /// was passed in.
        /// </summary>
        object OnMaintainDocumentSectionSettingsCoerceValue(bool value) {
            if(UpdateSourceProperty(() => { Source.MaintainDocumentSectionSettings = value; }))
                return Source.MaintainDocumentSectionSettings;
            return value;
        }
        [Description("Gets or sets whether to retain section settings of a blank document after appending RTF content. This is a dependency property.")]
        public bool MaintainDocumentSectionSettings {
            get { return (bool)GetValue(MaintainDocumentSectionSettingsProperty); }
            set { SetValue(MaintainDocumentSectionSettingsProperty, value); }
        }
        public static readonly DependencyProperty MaintainDocumentSectionSettingsProperty =
            DependencyProperty.Register("MaintainDocumentSectionSettings",
            typeof(bool),
            typeof(DXRichEditCopyPasteOptions),
            new FrameworkPropertyMetadata((bool)false, (d, e) => ((DXRichEditCopyPasteOptions)d).OnMaintainDocumentSectionSettingsChanged((bool)e.OldValue, (bool)e.NewValue), (d, v) => ((DXRichEditCopyPasteOptions)d).OnMaintainDocumentSectionSettingsCoerceValue((bool)v)));
        void OnPasteUnstyledRtfModeChanged(IxriVik.PasteMode oldValue, IxriVik.PasteMode newValue) {
        }
        /// <summary>
        /// Uses the same pattern for the PasteMode value, reading Source.PasteUnstyledRtfMode back
        /// on success.
        /// </summary>
        object OnPasteUnstyledRtfModeCoerceValue(IxriVik.PasteMode value) {
            if(UpdateSourceProperty(() => { Source.PasteUnstyledRtfMode = value; }))
                return Source.PasteUnstyledRtfMode;
            return value;
        }
        [Description("Specifies how to apply formatting to a pasted RTF text which has no defined styles."), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public IxriVik.PasteMode PasteUnstyledRtfMode {
            get { return (IxriVik.PasteMode)GetValue(PasteUnstyledRtfModeProperty); }
            set { SetValue(PasteUnstyledRtfModeProperty, value); }
        }
        /// <summary>
        /// The default is the PasteMode member with numeric value 1.
        /// </summary>
        public static readonly DependencyProperty PasteUnstyledRtfModeProperty =
            DependencyProperty.Register("PasteUnstyledRtfMode",
            typeof(IxriVik.PasteMode),
            typeof(DXRichEditCopyPasteOptions),
            new FrameworkPropertyMetadata((IxriVik.PasteMode)1, (d, e) => ((DXRichEditCopyPasteOptions)d).OnPasteUnstyledRtfModeChanged((IxriVik.PasteMode)e.OldValue, (IxriVik.PasteMode)e.NewValue), (d, v) => ((DXRichEditCopyPasteOptions)d).OnPasteUnstyledRtfModeCoerceValue((IxriVik.PasteMode)v)));
        /// <summary>
        /// Copies the effective, already coerced values into Source. The writes are bracketed by
        /// BeginUpdate and EndUpdate, so Source receives all four inside one update block.
        /// </summary>
        protected override void UpdateSourceProperties() {
            Source.BeginUpdate();
            Source.InsertOptions = InsertOptions;
            Source.TabInsertOptions = TabInsertOptions;
            Source.MaintainDocumentSectionSettings = MaintainDocumentSectionSettings;
            Source.PasteUnstyledRtfMode = PasteUnstyledRtfMode;
            Source.EndUpdate();
        }
        /// <summary>
        /// Runs the reverse direction of UpdateSourceProperties, copying each Source value into the
        /// matching dependency property through the base class's SetPropertyValue.
        /// </summary>
        protected override void UpdateOwnProperties() {
            SetPropertyValue(InsertOptionsProperty, Source.InsertOptions);
            SetPropertyValue(TabInsertOptionsProperty, Source.TabInsertOptions);
            SetPropertyValue(MaintainDocumentSectionSettingsProperty, Source.MaintainDocumentSectionSettings);
            SetPropertyValue(PasteUnstyledRtfModeProperty, Source.PasteUnstyledRtfMode);
        }
        /// <summary>
        /// Has the EventHandler shape, so it can be attached to any plain event. It ignores sender
        /// and arguments and only calls RaiseSpecialPropertyChanged.
        /// </summary>
        void onSpecialPropertyChanged(object sender, EventArgs e) {
            RaiseSpecialPropertyChanged();
        }
        /// <summary>
        /// Freezable cloning needs a fresh instance of the exact derived type. Returning the base
        /// type here would lose the copy-paste properties on clone.
        /// </summary>
        protected override Freezable CreateInstanceCore() {
            return new DXRichEditCopyPasteOptions();
        }
    }
}
