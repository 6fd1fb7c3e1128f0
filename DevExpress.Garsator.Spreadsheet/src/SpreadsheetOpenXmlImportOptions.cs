/*
 * Exposes an OpenXmlDocumentImporterOptions object, held as Source, as WPF dependency properties,
 * so that its encryption password and calculation-mode override can be set or bound from XAML.
 * Setting either property runs its changed callback, which writes the new value to Source through
 * UpdateSourceProperty. UpdateSourceProperties copies only non-default values to Source.
 * UpdateProperty and UpdateAllProperties copy values the other way, from Source back onto the
 * dependency properties.
 */
using System;
using System.ComponentModel;
using System.Windows;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Import;
namespace DevExpress.Garsator.Spreadsheet {
    public class SpreadsheetOpenXmlImportOptions : SpreadsheetOptionsBase<OpenXmlDocumentImporterOptions> {
        public static readonly DependencyProperty EncryptionPasswordProperty;
        public static readonly DependencyProperty OverrideCalculationModeProperty;
        /// <summary>
        /// Registers both properties once per type. Each callback casts the sender to this class
        /// and forwards the typed new value to its matching handler.
        /// </summary>
        static SpreadsheetOpenXmlImportOptions() {
            Type ownerType = typeof(SpreadsheetOpenXmlImportOptions);
            // The default is the empty string, which UpdateSourceProperties uses as the "not set"
            // marker.
            EncryptionPasswordProperty = DependencyProperty.Register("EncryptionPassword", typeof(string), ownerType,
                new FrameworkPropertyMetadata(string.Empty, (d, e) => {
                    ((SpreadsheetOpenXmlImportOptions)d).OnEncryptionPasswordChanged((string)e.NewValue);
                }));
            OverrideCalculationModeProperty = DependencyProperty.Register("OverrideCalculationMode", typeof(CalculationModeOverride), ownerType,
                new FrameworkPropertyMetadata(CalculationModeOverride.None, (d, e) => {
                    ((SpreadsheetOpenXmlImportOptions)d).OnOverrideCalculationModeChanged((CalculationModeOverride)e.NewValue);
                }));
        }
        /// <summary>
        /// These attributes hide the password from property grids, designer serialization and
        /// IntelliSense, but code and bindings can still set it.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string EncryptionPassword {
            get { return (string)GetValue(EncryptionPasswordProperty); }
            set { SetValue(EncryptionPasswordProperty, value); }
        }
        [Description("Specifies how to change the calculation mode for a loaded document.")]
        public CalculationModeOverride OverrideCalculationMode {
            get { return (CalculationModeOverride)GetValue(OverrideCalculationModeProperty); }
            set { SetValue(OverrideCalculationModeProperty, value); }
        }
        void OnEncryptionPasswordChanged(string value) {
            UpdateSourceProperty(() => Source.EncryptionPassword = value);
        }
        void OnOverrideCalculationModeChanged(CalculationModeOverride value) {
            UpdateSourceProperty(() => Source.OverrideCalculationMode = value);
        }
        protected override void UpdateSourceProperties() {
            // Compares against the registered metadata default; string != compares by value. For
            // example, an OverrideCalculationMode still at None leaves Source's own setting
            // untouched.
            if (EncryptionPassword != (string)GetDefaultValue(EncryptionPasswordProperty))
                Source.EncryptionPassword = EncryptionPassword;
            if (OverrideCalculationMode != (CalculationModeOverride)GetDefaultValue(OverrideCalculationModeProperty))
                Source.OverrideCalculationMode = OverrideCalculationMode;
        }
        /// <summary>
        /// Names are matched exactly and case-sensitively, and any other name is ignored.
        /// </summary>
        protected override void UpdateProperty(string propertyName, object value) {
            if (propertyName == "EncryptionPassword")
                SetCurrentValue(EncryptionPasswordProperty, value);
            else if (propertyName == "OverrideCalculationMode")
                SetCurrentValue(OverrideCalculationModeProperty, value);
        }
        /// <summary>
        /// Copies every engine value back with SetCurrentValue, which keeps any bindings and
        /// raises the changed callbacks, pushing the same values to Source again.
        /// </summary>
        protected override void UpdateAllProperties() {
            SetCurrentValue(EncryptionPasswordProperty, Source.EncryptionPassword);
            SetCurrentValue(OverrideCalculationModeProperty, Source.OverrideCalculationMode);
        }
    }
}
