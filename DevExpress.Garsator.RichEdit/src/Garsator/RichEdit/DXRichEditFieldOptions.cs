/*
 * Mirrors the rich-text engine's FieldOptions as eleven WPF dependency properties, so that field
 * behavior can be set and bound from XAML: highlighting, DOCVARIABLE refresh, locked-field
 * updates, paste and load updates, and errors on format switches. Each property's coerce callback
 * writes the incoming value into Source, and when that write succeeds, the property adopts what
 * Source then reports. UpdateSourceProperties copies the whole set into Source inside one
 * BeginUpdate/EndUpdate pair, and UpdateOwnProperties reads the whole set back. HighlightColor is
 * the one option that must be converted between the WPF and System.Drawing color types each time
 * it crosses between the two sides.
 */
using System;
using System.Windows;
using System.Windows.Media;
using DevExpress.IxriVik;

namespace DevExpress.Garsator.RichEdit {
    /// <summary>
    /// Source, UpdateSourceProperty, SetPropertyValue and RaiseSpecialPropertyChanged are not
    /// declared here. They come from DXRichEditOptionsBase&lt;FieldOptions&gt;, so Source exposes
    /// the FieldOptions members assigned below.
    /// </summary>
    public class DXRichEditFieldOptions : DXRichEditOptionsBase<FieldOptions> {
        public DXRichEditFieldOptions() {
        }
        private void OnHighlightModeChanged(FieldsHighlightMode oldValue, FieldsHighlightMode newValue) {
        }
        /// <summary>
        /// All eleven properties coerce the same way. The lambda assigns the value to Source inside
        /// UpdateSourceProperty. If that call returns true, the property takes Source.HighlightMode
        /// as read back; otherwise it keeps the requested value. WPF calls this on every SetValue,
        /// before any changed callback.
        /// </summary>
        private object OnHighlightModeCoerceValue(FieldsHighlightMode value) {
            if (UpdateSourceProperty(() => Source.HighlightMode = value))
                return Source.HighlightMode;
            else
                return value;
        }

        [
        System.ComponentModel.Description("Gets or sets whether the document fields should be highlighted. This is a dependency property.")
        ]
        public FieldsHighlightMode HighlightMode {
            get { return (FieldsHighlightMode)GetValue(HighlightModeProperty); }
            set { SetValue(HighlightModeProperty, value); }
        }
        private void OnHighlightColorChanged(Color oldValue, Color newValue) {
        }
        /// <summary>
        /// The WPF Color goes to Source as a System.Drawing.Color through ToDrawingColor. On
        /// success, the result comes back through ToMediaColor, so the property holds the
        /// round-tripped color rather than the struct that was passed in.
        /// </summary>
        private object OnHighlightColorCoerceValue(Color value) {
            if (UpdateSourceProperty(() => Source.HighlightColor = value.ToDrawingColor()))
                return Source.HighlightColor.ToMediaColor();
            else
                return value;
        }

        [
        System.ComponentModel.Description("Gets or sets the color used to highlight the document fields. This is a dependency property.")
        ]
        public System.Windows.Media.Color HighlightColor {
            get { return (System.Windows.Media.Color)GetValue(HighlightColorProperty); }
            set { SetValue(HighlightColorProperty, value); }
        }
        private void OnUseCurrentCultureDateTimeFormatChanged(bool oldValue, bool newValue) {
        }
        /// <summary>
        /// Only the bool in Source is touched. When UpdateSourceProperty returns false, the
        /// requested bool is kept as is.
        /// </summary>
        private object OnUseCurrentCultureDateTimeFormatCoerceValue(bool value) {
            if (UpdateSourceProperty(() => Source.UseCurrentCultureDateTimeFormat = value))
                return Source.UseCurrentCultureDateTimeFormat;
            else
                return value;
        }

        [
        System.ComponentModel.Description("Gets or sets whether the current culture's short date and time display settings should be used to format DateTime value for display. This is a dependency property.")
        ]
        public bool UseCurrentCultureDateTimeFormat {
            get { return (bool)GetValue(UseCurrentCultureDateTimeFormatProperty); }
            set { SetValue(UseCurrentCultureDateTimeFormatProperty, value); }
        }
        private void OnUpdateLockedFieldsChanged(UpdateLockedFields oldValue, UpdateLockedFields newValue) {
        }
        /// <summary>
        /// The enum value goes to Source unconverted. Unlike HighlightColor, it needs no
        /// translation in either direction.
        /// </summary>
        private object OnUpdateLockedFieldsCoerceValue(UpdateLockedFields value) {
            if (UpdateSourceProperty(() => Source.UpdateLockedFields = value))
                return Source.UpdateLockedFields;
            else
                return value;
        }

        [
        System.ComponentModel.Description("Gets or sets whether the locked fields can be updated. This is a dependency property.")
        ]
        public UpdateLockedFields UpdateLockedFields {
            get { return (UpdateLockedFields)GetValue(UpdateLockedFieldsProperty); }
            set { SetValue(UpdateLockedFieldsProperty, value); }
        }
        private void OnClearUnhandledDocVariableFieldChanged(bool oldValue, bool newValue) {
        }
        /// <summary>
        /// The lambda captures value, so the closure assigns exactly the value WPF is coercing,
        /// even when this runs during a SetPropertyValue from UpdateOwnProperties.
        /// </summary>
        private object OnClearUnhandledDocVariableFieldCoerceValue(bool value) {
            if (UpdateSourceProperty(() => Source.ClearUnhandledDocVariableField = value))
                return Source.ClearUnhandledDocVariableField;
            else
                return value;
        }

        [
        System.ComponentModel.Description("Gets or sets whether the DOCVARIABLE field value is cleared when it cannot be calculated. This is a dependency property.")
        ]
        public bool ClearUnhandledDocVariableField {
            get { return (bool)GetValue(ClearUnhandledDocVariableFieldProperty); }
            set { SetValue(ClearUnhandledDocVariableFieldProperty, value); }
        }
        private void OnUpdateDocVariablesBeforePrintChanged(bool oldValue, bool newValue) {
        }
        /// <summary>
        /// The print and copy options below write two separate Source members. Changing one leaves
        /// the other as it was.
        /// </summary>
        private object OnUpdateDocVariablesBeforePrintCoerceValue(bool value) {
            if (UpdateSourceProperty(() => Source.UpdateDocVariablesBeforePrint = value))
                return Source.UpdateDocVariablesBeforePrint;
            else
                return value;
        }

        [
        System.ComponentModel.Description("Gets or sets whether to refresh the DOCVARIABLE field values when the document is to be printed. This is a dependency property.")
        ]
        public bool UpdateDocVariablesBeforePrint {
            get { return (bool)GetValue(UpdateDocVariablesBeforePrintProperty); }
            set { SetValue(UpdateDocVariablesBeforePrintProperty, value); }
        }
        private void OnUpdateDocVariablesBeforeCopyChanged(bool oldValue, bool newValue) {
        }
        private object OnUpdateDocVariablesBeforeCopyCoerceValue(bool value) {
            if (UpdateSourceProperty(() => Source.UpdateDocVariablesBeforeCopy = value))
                return Source.UpdateDocVariablesBeforeCopy;
            else
                return value;
        }

        [
        System.ComponentModel.Description("Gets or sets whether to refresh the DOCVARIABLE field values when they are to be copied to the Clipboard. This is a dependency property.")
        ]
        public bool UpdateDocVariablesBeforeCopy {
            get { return (bool)GetValue(UpdateDocVariablesBeforeCopyProperty); }
            set { SetValue(UpdateDocVariablesBeforeCopyProperty, value); }
        }
        private void OnUpdateFieldsOnPasteChanged(bool oldValue, bool newValue) {
        }
        /// <summary>
        /// When UpdateSourceProperty fails, the requested bool is returned unchanged. The
        /// dependency property then holds a value that Source did not take.
        /// </summary>
        private object OnUpdateFieldsOnPasteCoerceValue(bool value) {
            if (UpdateSourceProperty(() => Source.UpdateFieldsOnPaste = value))
                return Source.UpdateFieldsOnPaste;
            else
                return value;
        }

        [
        System.ComponentModel.Description("Gets or sets whether the document fields contained in a pasted range should be updated. This is a dependency property.")
        ]
        public bool UpdateFieldsOnPaste {
            get { return (bool)GetValue(UpdateFieldsOnPasteProperty); }
            set { SetValue(UpdateFieldsOnPasteProperty, value); }
        }
        private void OnUpdateHyperlinksOnLoadChanged(bool oldValue, bool newValue) {
        }
        private object OnUpdateHyperlinksOnLoadCoerceValue(bool value) {
            if (UpdateSourceProperty(() => Source.UpdateHyperlinksOnLoad = value))
                return Source.UpdateHyperlinksOnLoad;
            else
                return value;
        }

        [
        System.ComponentModel.Description("Gets or sets whether to update hyperlinks without the result text. This is a dependency property.")
        ]
        public bool UpdateHyperlinksOnLoad {
            get { return (bool)GetValue(UpdateHyperlinksOnLoadProperty); }
            set { SetValue(UpdateHyperlinksOnLoadProperty, value); }
        }
        private void OnThrowExceptionOnInvalidFormatSwitchChanged(bool oldValue, bool newValue) {
        }
        /// <summary>
        /// Follows the same write-then-read-back pattern. The effective value is whatever Source
        /// reports after the assignment.
        /// </summary>
        private object OnThrowExceptionOnInvalidFormatSwitchCoerceValue(bool value) {
            if (UpdateSourceProperty(() => Source.ThrowExceptionOnInvalidFormatSwitch = value))
                return Source.ThrowExceptionOnInvalidFormatSwitch;
            else
                return value;
        }

        [
        System.ComponentModel.Description("Gets or sets whether to throw an exception if a field formatting switch is not recognized. This is a dependency property.")
        ]
        public bool ThrowExceptionOnInvalidFormatSwitch {
            get { return (bool)GetValue(ThrowExceptionOnInvalidFormatSwitchProperty); }
            set { SetValue(ThrowExceptionOnInvalidFormatSwitchProperty, value); }
        }
        private void OnUpdateFieldsInTextBoxesChanged(bool oldValue, bool newValue) {
        }
        /// <summary>
        /// This is the last per-property coerce callback. Its shape matches the others, so a new
        /// option needs the same three pieces: a callback like this, a CLR wrapper, and a
        /// registration at the end of the class.
        /// </summary>
        private object OnUpdateFieldsInTextBoxesCoerceValue(bool value) {
            if (UpdateSourceProperty(() => Source.UpdateFieldsInTextBoxes = value))
                return Source.UpdateFieldsInTextBoxes;
            else
                return value;
        }

        [
        System.ComponentModel.Description("Gets or sets whether the Update method updates fields contained in text boxes. This is a dependency property.")
        ]
        public bool UpdateFieldsInTextBoxes {
            get { return (bool)GetValue(UpdateFieldsInTextBoxesProperty); }
            set { SetValue(UpdateFieldsInTextBoxesProperty, value); }
        }

        /// <summary>
        /// Copies every current property value into Source. BeginUpdate and EndUpdate bracket the
        /// eleven assignments so that Source sees them as one update, not eleven separate ones.
        /// </summary>
        protected override void UpdateSourceProperties() {
            Source.BeginUpdate();
            Source.HighlightMode = HighlightMode;
            // This is the only conversion in the batch. The WPF color becomes the
            // System.Drawing.Color that Source stores.
            Source.HighlightColor = HighlightColor.ToDrawingColor();
            Source.UseCurrentCultureDateTimeFormat = UseCurrentCultureDateTimeFormat;
            Source.UpdateLockedFields = UpdateLockedFields;
            Source.ClearUnhandledDocVariableField = ClearUnhandledDocVariableField;
            Source.UpdateDocVariablesBeforePrint = UpdateDocVariablesBeforePrint;
            Source.UpdateDocVariablesBeforeCopy = UpdateDocVariablesBeforeCopy;
            Source.UpdateFieldsOnPaste = UpdateFieldsOnPaste;
            Source.UpdateHyperlinksOnLoad = UpdateHyperlinksOnLoad;
            Source.ThrowExceptionOnInvalidFormatSwitch = ThrowExceptionOnInvalidFormatSwitch;
            Source.UpdateFieldsInTextBoxes = UpdateFieldsInTextBoxes;
            Source.EndUpdate();
        }
        /// <summary>
        /// Does the reverse of UpdateSourceProperties: it reads each option from Source and stores
        /// it into the matching dependency property through SetPropertyValue, in the same order, so
        /// the properties show Source's current state.
        /// </summary>
        protected override void UpdateOwnProperties() {
            SetPropertyValue(HighlightModeProperty, Source.HighlightMode);
            // Converting back with ToMediaColor gives the dependency property a
            // System.Windows.Media.Color, the type it was registered with. WPF rejects a value of
            // any other type for a registered property.
            SetPropertyValue(HighlightColorProperty, Source.HighlightColor.ToMediaColor());
            SetPropertyValue(UseCurrentCultureDateTimeFormatProperty, Source.UseCurrentCultureDateTimeFormat);
            SetPropertyValue(UpdateLockedFieldsProperty, Source.UpdateLockedFields);
            SetPropertyValue(ClearUnhandledDocVariableFieldProperty, Source.ClearUnhandledDocVariableField);
            SetPropertyValue(UpdateDocVariablesBeforePrintProperty, Source.UpdateDocVariablesBeforePrint);
            SetPropertyValue(UpdateDocVariablesBeforeCopyProperty, Source.UpdateDocVariablesBeforeCopy);
            SetPropertyValue(UpdateFieldsOnPasteProperty, Source.UpdateFieldsOnPaste);
            SetPropertyValue(UpdateHyperlinksOnLoadProperty, Source.UpdateHyperlinksOnLoad);
            SetPropertyValue(ThrowExceptionOnInvalidFormatSwitchProperty, Source.ThrowExceptionOnInvalidFormatSwitch);
            SetPropertyValue(UpdateFieldsInTextBoxesProperty, Source.UpdateFieldsInTextBoxes);
        }
        private void onSpecialPropertyChanged(object sender, EventArgs e) {
            RaiseSpecialPropertyChanged();
        }
        /// <summary>
        /// Freezable requires this factory. Clone and CloneCurrentValue call it to get a fresh
        /// default instance, then copy the property values onto that instance.
        /// </summary>
        protected override Freezable CreateInstanceCore() {
            return new DXRichEditFieldOptions();
        }
        /// <summary>
        /// The registrations set each instance's starting values, here Auto. The lambdas cast the
        /// DependencyObject back to this class and unbox the old, new and coerced values to the
        /// property type before calling the instance methods above.
        /// </summary>
        public static readonly DependencyProperty HighlightModeProperty = DependencyProperty.Register("HighlightMode", typeof(FieldsHighlightMode), typeof(DXRichEditFieldOptions), new FrameworkPropertyMetadata(FieldsHighlightMode.Auto, (d,e) => ((DXRichEditFieldOptions)d).OnHighlightModeChanged((FieldsHighlightMode)e.OldValue, (FieldsHighlightMode)e.NewValue), (d,v) => ((DXRichEditFieldOptions)d).OnHighlightModeCoerceValue((FieldsHighlightMode)v)));
        /// <summary>
        /// The default highlight is opaque gray: alpha 255 and 192 for each of red, green and blue.
        /// </summary>
        public static readonly DependencyProperty HighlightColorProperty = DependencyProperty.Register("HighlightColor", typeof(Color), typeof(DXRichEditFieldOptions), new FrameworkPropertyMetadata(Color.FromArgb(255, 192, 192, 192), (d,e) => ((DXRichEditFieldOptions)d).OnHighlightColorChanged((Color)e.OldValue, (Color)e.NewValue), (d,v) => ((DXRichEditFieldOptions)d).OnHighlightColorCoerceValue((Color)v)));
        /// <summary>
        /// This option and UpdateFieldsInTextBoxes are the only bool options that default to false.
        /// The other six bool options default to true.
        /// </summary>
        public static readonly DependencyProperty UseCurrentCultureDateTimeFormatProperty = DependencyProperty.Register("UseCurrentCultureDateTimeFormat", typeof(bool), typeof(DXRichEditFieldOptions), new FrameworkPropertyMetadata(false, (d,e) => ((DXRichEditFieldOptions)d).OnUseCurrentCultureDateTimeFormatChanged((bool)e.OldValue, (bool)e.NewValue), (d,v) => ((DXRichEditFieldOptions)d).OnUseCurrentCultureDateTimeFormatCoerceValue((bool)v)));
        /// <summary>
        /// The default is DocVariableOnly. Changes to it go through the enum coerce path above.
        /// </summary>
        public static readonly DependencyProperty UpdateLockedFieldsProperty = DependencyProperty.Register("UpdateLockedFields", typeof(UpdateLockedFields), typeof(DXRichEditFieldOptions), new FrameworkPropertyMetadata(UpdateLockedFields.DocVariableOnly, (d,e) => ((DXRichEditFieldOptions)d).OnUpdateLockedFieldsChanged((UpdateLockedFields)e.OldValue, (UpdateLockedFields)e.NewValue), (d,v) => ((DXRichEditFieldOptions)d).OnUpdateLockedFieldsCoerceValue((UpdateLockedFields)v)));
        public static readonly DependencyProperty ClearUnhandledDocVariableFieldProperty = DependencyProperty.Register("ClearUnhandledDocVariableField", typeof(bool), typeof(DXRichEditFieldOptions), new FrameworkPropertyMetadata(true, (d,e) => ((DXRichEditFieldOptions)d).OnClearUnhandledDocVariableFieldChanged((bool)e.OldValue, (bool)e.NewValue), (d,v) => ((DXRichEditFieldOptions)d).OnClearUnhandledDocVariableFieldCoerceValue((bool)v)));
        public static readonly DependencyProperty UpdateDocVariablesBeforePrintProperty = DependencyProperty.Register("UpdateDocVariablesBeforePrint", typeof(bool), typeof(DXRichEditFieldOptions), new FrameworkPropertyMetadata(true, (d,e) => ((DXRichEditFieldOptions)d).OnUpdateDocVariablesBeforePrintChanged((bool)e.OldValue, (bool)e.NewValue), (d,v) => ((DXRichEditFieldOptions)d).OnUpdateDocVariablesBeforePrintCoerceValue((bool)v)));
        public static readonly DependencyProperty UpdateDocVariablesBeforeCopyProperty = DependencyProperty.Register("UpdateDocVariablesBeforeCopy", typeof(bool), typeof(DXRichEditFieldOptions), new FrameworkPropertyMetadata(true, (d,e) => ((DXRichEditFieldOptions)d).OnUpdateDocVariablesBeforeCopyChanged((bool)e.OldValue, (bool)e.NewValue), (d,v) => ((DXRichEditFieldOptions)d).OnUpdateDocVariablesBeforeCopyCoerceValue((bool)v)));
        public static readonly DependencyProperty UpdateFieldsOnPasteProperty = DependencyProperty.Register("UpdateFieldsOnPaste", typeof(bool), typeof(DXRichEditFieldOptions), new FrameworkPropertyMetadata(true, (d,e) => ((DXRichEditFieldOptions)d).OnUpdateFieldsOnPasteChanged((bool)e.OldValue, (bool)e.NewValue), (d,v) => ((DXRichEditFieldOptions)d).OnUpdateFieldsOnPasteCoerceValue((bool)v)));
        public static readonly DependencyProperty UpdateHyperlinksOnLoadProperty = DependencyProperty.Register("UpdateHyperlinksOnLoad", typeof(bool), typeof(DXRichEditFieldOptions), new FrameworkPropertyMetadata(true, (d,e) => ((DXRichEditFieldOptions)d).OnUpdateHyperlinksOnLoadChanged((bool)e.OldValue, (bool)e.NewValue), (d,v) => ((DXRichEditFieldOptions)d).OnUpdateHyperlinksOnLoadCoerceValue((bool)v)));
        /// <summary>
        /// The default is true, so an unrecognized format switch leads to an exception until this
        /// is set to false.
        /// </summary>
        public static readonly DependencyProperty ThrowExceptionOnInvalidFormatSwitchProperty = DependencyProperty.Register("ThrowExceptionOnInvalidFormatSwitch", typeof(bool), typeof(DXRichEditFieldOptions), new FrameworkPropertyMetadata(true, (d,e) => ((DXRichEditFieldOptions)d).OnThrowExceptionOnInvalidFormatSwitchChanged((bool)e.OldValue, (bool)e.NewValue), (d,v) => ((DXRichEditFieldOptions)d).OnThrowExceptionOnInvalidFormatSwitchCoerceValue((bool)v)));
        /// <summary>
        /// Static field initializers run in textual order before any instance is constructed, so
        /// every DependencyProperty here is registered before the first wrapper exists.
        /// </summary>
        public static readonly DependencyProperty UpdateFieldsInTextBoxesProperty = DependencyProperty.Register("UpdateFieldsInTextBoxes", typeof(bool), typeof(DXRichEditFieldOptions), new FrameworkPropertyMetadata(false, (d,e) => ((DXRichEditFieldOptions)d).OnUpdateFieldsInTextBoxesChanged((bool)e.OldValue, (bool)e.NewValue), (d,v) => ((DXRichEditFieldOptions)d).OnUpdateFieldsInTextBoxesCoerceValue((bool)v)));
    }
}
