/*
 * Exposes the engine's copy settings, KeepSourceThemeColors and KeepSourceThemeFonts, as WPF
 * dependency properties tied to the engine options object in Source. A WPF change runs a changed
 * callback that hands an assignment to Source to UpdateSourceProperty. UpdateSourceProperties
 * pushes only non-default values, and UpdateProperty and UpdateAllProperties copy engine values
 * back with SetCurrentValue. No value is inverted here; the wrapper and engine property names
 * match one to one.
 */
namespace DevExpress.Garsator.Spreadsheet {
    using System;
    using System.ComponentModel;
    using System.Windows;
    using DevExpress.XtraSpreadsheet;

    public class SpreadsheetCopyOptions : SpreadsheetOptionsBase<DevExpress.XtraSpreadsheet.SpreadsheetCopyOptions> {
        public static readonly DependencyProperty KeepSourceThemeColorsProperty;
        public static readonly DependencyProperty KeepSourceThemeFontsProperty;
        /// <summary>
        /// Both properties default to false, and their callbacks run only when the effective value
        /// changes.
        /// </summary>
        static SpreadsheetCopyOptions() {
            Type ownerType = typeof(SpreadsheetCopyOptions);
            KeepSourceThemeColorsProperty = DependencyProperty.Register("KeepSourceThemeColors", typeof(bool), ownerType,
                new FrameworkPropertyMetadata(false, (d, e) => ((SpreadsheetCopyOptions)d).OnKeepSourceThemeColorsChanged((bool)e.NewValue)));
            KeepSourceThemeFontsProperty = DependencyProperty.Register("KeepSourceThemeFonts", typeof(bool), ownerType,
                new FrameworkPropertyMetadata(false, (d, e) => ((SpreadsheetCopyOptions)d).OnKeepSourceThemeFontsChanged((bool)e.NewValue)));
        }

        [Description("Gets or sets a value indicating whether to keep theme colors for data copied from a workbook with a different theme. This is a dependency property.")]
        public bool KeepSourceThemeColors {
            get { return (bool)GetValue(KeepSourceThemeColorsProperty); }
            set { SetValue(KeepSourceThemeColorsProperty, value); }
        }

        [Description("Gets or sets a value indicating whether to keep major and minor theme fonts for data copied from a workbook with a different theme. This is a dependency property.")]
        public bool KeepSourceThemeFonts {
            get { return (bool)GetValue(KeepSourceThemeFontsProperty); }
            set { SetValue(KeepSourceThemeFontsProperty, value); }
        }

        /// <summary>
        /// Passes the assignment as a delegate, so the write to Source happens inside
        /// UpdateSourceProperty.
        /// </summary>
        void OnKeepSourceThemeColorsChanged(bool value) {
            UpdateSourceProperty(() => Source.KeepSourceThemeColors = value);
        }
        void OnKeepSourceThemeFontsChanged(bool value) {
            UpdateSourceProperty(() => Source.KeepSourceThemeFonts = value);
        }
        /// <summary>
        /// A property still at false, its default, is skipped, so Source keeps whatever value it
        /// already holds; only true is ever written here.
        /// </summary>
        protected override void UpdateSourceProperties() {
            if(KeepSourceThemeColors != (bool)GetDefaultValue(KeepSourceThemeColorsProperty))
                Source.KeepSourceThemeColors = KeepSourceThemeColors;
            if(KeepSourceThemeFonts != (bool)GetDefaultValue(KeepSourceThemeFontsProperty))
                Source.KeepSourceThemeFonts = KeepSourceThemeFonts;
        }
        /// <summary>
        /// Engine property names other than these two are ignored; a matching name updates the
        /// wrapper while keeping any binding on it.
        /// </summary>
        protected override void UpdateProperty(string propertyName, object value) {
            if(propertyName == "KeepSourceThemeColors")
                SetCurrentValue(KeepSourceThemeColorsProperty, value);
            else if(propertyName == "KeepSourceThemeFonts")
                SetCurrentValue(KeepSourceThemeFontsProperty, value);
        }
        /// <summary>
        /// Assigns with SetCurrentValue, which keeps any bindings. Each change raises the changed
        /// callback, which hands the value to UpdateSourceProperty.
        /// </summary>
        protected override void UpdateAllProperties() {
            SetCurrentValue(KeepSourceThemeColorsProperty, Source.KeepSourceThemeColors);
            SetCurrentValue(KeepSourceThemeFontsProperty, Source.KeepSourceThemeFonts);
        }
    }
}
