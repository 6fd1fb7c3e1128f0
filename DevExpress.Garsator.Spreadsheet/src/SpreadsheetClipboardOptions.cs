/*
 * Exposes the spreadsheet engine's clipboard settings as WPF dependency properties and keeps them
 * in step with the engine options object reached through Source. A change made in WPF runs a
 * changed callback that hands an assignment to Source to UpdateSourceProperty.
 * UpdateSourceProperties pushes non-default values to Source in bulk, while UpdateProperty and
 * UpdateAllProperties copy engine values back with SetCurrentValue. UnquoteTabDelimitedText is the
 * one property stored inverted, as the negation of the engine's DisallowDelimiterWithinFields.
 */
namespace DevExpress.Garsator.Spreadsheet {
#region using
    using DevExpress.Garsator.Spreadsheet;
    using System;
    using System.ComponentModel;
    using System.Windows;
    using DevExpress.XtraSpreadsheet;
#endregion
    /// <summary>
    /// The generic argument ties Source to the engine's clipboard options type, so each wrapper
    /// property here maps to one engine property of that type.
    /// </summary>
    public class SpreadsheetClipboardOptions : SpreadsheetOptionsBase<DevExpress.XtraSpreadsheet.SpreadsheetClipboardOptions> {
        public static readonly DependencyProperty UnquoteTabDelimitedTextProperty;
        public static readonly DependencyProperty KeepThemeColorsProperty;
        public static readonly DependencyProperty KeepThemeFontsProperty;
        public static readonly DependencyProperty PasteChartAsPictureProperty;
        public static readonly DependencyProperty PasteImageAsMetafileProperty;
        public static readonly DependencyProperty PasteFormatProperty;
        /// <summary>
        /// Registers the six properties once for the type, each with a default and a callback that
        /// casts the owner back to this class and forwards the new value. The defaults are true for
        /// UnquoteTabDelimitedText and PasteImageAsMetafile, false for the other bools, and the
        /// zero value of ClipboardPasteFormat for PasteFormat. WPF raises the callback only when
        /// the effective value changes, so assigning a value equal to the current one never reaches
        /// the engine.
        /// </summary>
        static SpreadsheetClipboardOptions() {
            Type ownerType = typeof(SpreadsheetClipboardOptions);
            UnquoteTabDelimitedTextProperty = DependencyProperty.Register("UnquoteTabDelimitedText", typeof(bool), ownerType, new FrameworkPropertyMetadata(true,
                (d, e) => ((SpreadsheetClipboardOptions)d).OnUnquoteTabDelimitedTextChanged((bool)e.NewValue)));
            KeepThemeColorsProperty = DependencyProperty.Register("KeepThemeColors", typeof(bool), ownerType, new FrameworkPropertyMetadata(false,
                (d, e) => ((SpreadsheetClipboardOptions)d).OnKeepThemeColorsChanged((bool)e.NewValue)));
            KeepThemeFontsProperty = DependencyProperty.Register("KeepThemeFonts", typeof(bool), ownerType, new FrameworkPropertyMetadata(false,
                (d, e) => ((SpreadsheetClipboardOptions)d).OnKeepThemeFontsChanged((bool)e.NewValue)));
            PasteChartAsPictureProperty = DependencyProperty.Register("PasteChartAsPicture", typeof(bool), ownerType, new FrameworkPropertyMetadata(false,
                (d, e) => ((SpreadsheetClipboardOptions)d).OnPasteChartAsPictureChanged((bool)e.NewValue)));
            PasteImageAsMetafileProperty = DependencyProperty.Register("PasteImageAsMetafile", typeof(bool), ownerType, new FrameworkPropertyMetadata(true,
                (d, e) => ((SpreadsheetClipboardOptions)d).OnPasteImageAsMetafileChanged((bool)e.NewValue)));
            PasteFormatProperty = DependencyProperty.Register("PasteFormat", typeof(ClipboardPasteFormat), ownerType, new FrameworkPropertyMetadata(default(ClipboardPasteFormat),
                (d, e) => ((SpreadsheetClipboardOptions)d).OnPasteFormatChanged((ClipboardPasteFormat)e.NewValue)));
        }

        [Description("Gets or sets whether to process quotes within a tab-delimited text. This is a dependency property.")]
        public bool UnquoteTabDelimitedText {
            get { return (bool)GetValue(UnquoteTabDelimitedTextProperty); }
            set { SetValue(UnquoteTabDelimitedTextProperty, value); }
        }
        
        [Description("Gets or sets whether to keep theme colors of the SpreadsheetControl's document when its data is copied to an external spreadsheet application. This is a dependency property.")]
        public bool KeepThemeColors {
            get { return (bool)GetValue(KeepThemeColorsProperty); }
            set { SetValue(KeepThemeColorsProperty, value); }
        }

        [Description("Gets or sets whether to keep major and minor theme fonts of the SpreadsheetControl's document when its data is copied to an external spreadsheet application. This is a dependency property.")]
        public bool KeepThemeFonts {
            get { return (bool)GetValue(KeepThemeFontsProperty); }
            set { SetValue(KeepThemeFontsProperty, value); }
        }
        
        [Description("Gets or sets whether to paste a chart from the clipboard onto the Spreadsheet control as an image.")]
        public bool PasteChartAsPicture {
            get { return (bool)GetValue(PasteChartAsPictureProperty); }
            set { SetValue(PasteChartAsPictureProperty, value); }
        }

        [Description("")]
        public bool PasteImageAsMetafile {
            get { return (bool)GetValue(PasteImageAsMetafileProperty); }
            set { SetValue(PasteImageAsMetafileProperty, value); }
        }

        [Description("Gets or sets the format to use when pasting data from the clipboard onto the Spreadsheet control.")]
        public ClipboardPasteFormat PasteFormat {
            get { return (ClipboardPasteFormat)GetValue(PasteFormatProperty); }
            set { SetValue(PasteFormatProperty, value); }
        }
        #region OnXXXChanged
        /// <summary>
        /// Inverts the value: setting UnquoteTabDelimitedText to false writes
        /// DisallowDelimiterWithinFields = true to Source, and true writes false.
        /// </summary>
        void OnUnquoteTabDelimitedTextChanged(bool value) {
            UpdateSourceProperty(() => Source.DisallowDelimiterWithinFields = !value);
        }
        /// <summary>
        /// Like the other callbacks, this passes the assignment as a delegate rather than writing
        /// Source directly, so the write happens inside UpdateSourceProperty.
        /// </summary>
        void OnKeepThemeColorsChanged(bool value) {
            UpdateSourceProperty(() => Source.KeepThemeColors = value);
        }

        void OnKeepThemeFontsChanged(bool value) {
            UpdateSourceProperty(() => Source.KeepThemeFonts = value);
        }
        void OnPasteChartAsPictureChanged(bool value) {
            UpdateSourceProperty(() => Source.PasteChartAsPicture = value);
        }
        void OnPasteImageAsMetafileChanged(bool value) {
            UpdateSourceProperty(() => Source.PasteImageAsMetafile = value);
        }

        void OnPasteFormatChanged(ClipboardPasteFormat value) {
            UpdateSourceProperty(() => Source.PasteFormat = value);
        }
        #endregion OnXXXChanged
        /// <summary>
        /// Pushes to Source only the properties whose current value differs from what
        /// GetDefaultValue returns for them, so settings left at their default leave the engine's
        /// own value untouched. For example, with KeepThemeColors still false,
        /// Source.KeepThemeColors is not assigned. The unquote flag is compared before inversion:
        /// its default of true leaves DisallowDelimiterWithinFields alone, and false sets it to
        /// true.
        /// </summary>
        protected override void UpdateSourceProperties() {
            if(UnquoteTabDelimitedText != (bool)GetDefaultValue(UnquoteTabDelimitedTextProperty))
                    Source.DisallowDelimiterWithinFields = !UnquoteTabDelimitedText;
            if(KeepThemeColors != (bool)GetDefaultValue(KeepThemeColorsProperty))
                Source.KeepThemeColors = KeepThemeColors;
            if(KeepThemeFonts != (bool)GetDefaultValue(KeepThemeFontsProperty))
                Source.KeepThemeFonts = KeepThemeFonts;
            if(PasteChartAsPicture != (bool)GetDefaultValue(PasteChartAsPictureProperty))
                Source.PasteChartAsPicture = PasteChartAsPicture;
            if(PasteImageAsMetafile != (bool)GetDefaultValue(PasteImageAsMetafileProperty))
                Source.PasteImageAsMetafile = PasteImageAsMetafile;
            if(PasteFormat != (ClipboardPasteFormat)GetDefaultValue(PasteFormatProperty))
                Source.PasteFormat = PasteFormat;
        }
        /// <summary>
        /// Copies one engine property into its wrapper, chosen by the engine property's name; names
        /// not listed here are ignored. DisallowDelimiterWithinFields is negated on the way back,
        /// so an engine value of true gives UnquoteTabDelimitedText false. SetCurrentValue keeps
        /// any binding on the wrapper property, and if the value changes, the changed callback
        /// sends the same engine value back to Source.
        /// </summary>
        protected override void UpdateProperty(string propertyName, object value) {
            if(propertyName == "KeepThemeColors")
                SetCurrentValue(KeepThemeColorsProperty, value);
            else if(propertyName == "KeepThemeFonts")
                SetCurrentValue(KeepThemeFontsProperty, value);
            else if(propertyName == "DisallowDelimiterWithinFields")
                SetCurrentValue(UnquoteTabDelimitedTextProperty, !(bool)value);
            else if(propertyName == "PasteChartAsPicture")
                SetCurrentValue(PasteChartAsPictureProperty, value);
            else if(propertyName == "PasteImageAsMetafile")
                SetCurrentValue(PasteImageAsMetafileProperty, value);
            else if(propertyName == "PasteFormat")
                SetCurrentValue(PasteFormatProperty, value);
        }
        /// <summary>
        /// Reads every engine value, inverting DisallowDelimiterWithinFields, and assigns it
        /// with SetCurrentValue, which keeps any bindings and fires the changed callbacks for any
        /// value that actually changes.
        /// </summary>
        protected override void UpdateAllProperties() {
            // Negated because the wrapper stores the opposite of the engine flag.
            SetCurrentValue(UnquoteTabDelimitedTextProperty, !Source.DisallowDelimiterWithinFields);
            SetCurrentValue(KeepThemeColorsProperty, Source.KeepThemeColors);
            SetCurrentValue(KeepThemeFontsProperty, Source.KeepThemeFonts);
            SetCurrentValue(PasteChartAsPictureProperty, Source.PasteChartAsPicture);
            SetCurrentValue(PasteImageAsMetafileProperty, Source.PasteImageAsMetafile);
            SetCurrentValue(PasteFormatProperty, Source.PasteFormat);
        }
    }
}
