/*
 * Exposes two XLSM import settings of an XlsmDocumentImporterOptions Source, the encryption
 * password and the calculation-mode override, as WPF dependency properties. Every read and write
 * of Source goes through a cast to OpenXmlDocumentImporterOptions. A property change fires a
 * callback that gives UpdateSourceProperty a lambda assigning the value on Source.
 * UpdateAllProperties copies Source's values into the properties, and UpdateSourceProperties
 * writes only non-default values back.
 */
using System;
using System.ComponentModel;
using System.Windows;
using DevExpress.XtraSpreadsheet.Import;

namespace DevExpress.Garsator.Spreadsheet {
	public class SpreadsheetXlsmImportOptions : SpreadsheetOptionsBase<XlsmDocumentImporterOptions> {
		public static readonly DependencyProperty EncryptionPasswordProperty;
		public static readonly DependencyProperty OverrideCalculationModeProperty;
		static SpreadsheetXlsmImportOptions() {
			Type ownerType = typeof(SpreadsheetXlsmImportOptions);
			// Each callback casts the sender to this type and forwards the new value. The
			// registered defaults are what UpdateSourceProperties treats as "leave Source
			// unchanged".
			EncryptionPasswordProperty = DependencyProperty.Register("EncryptionPassword", typeof(string), ownerType, new FrameworkPropertyMetadata(string.Empty, (DependencyObject d, DependencyPropertyChangedEventArgs e) => ((SpreadsheetXlsmImportOptions)d).OnEncryptionPasswordChanged((string)e.NewValue)));
			OverrideCalculationModeProperty = DependencyProperty.Register("OverrideCalculationMode", typeof(CalculationModeOverride), ownerType, new FrameworkPropertyMetadata(CalculationModeOverride.NoOverride, (DependencyObject d, DependencyPropertyChangedEventArgs e) => ((SpreadsheetXlsmImportOptions)d).OnOverrideCalculationModeChanged((CalculationModeOverride)e.NewValue)));
		}
		/// <summary>
		/// These attributes hide EncryptionPassword from designer serialization, code completion
		/// and the property grid, while code and bindings can still set it.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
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
			// The explicit cast throws InvalidCastException if Source is not an
			// OpenXmlDocumentImporterOptions, so Source's runtime type must support it before any
			// callback fires.
			UpdateSourceProperty(() => { ((OpenXmlDocumentImporterOptions)Source).EncryptionPassword = value; });
		}
		void OnOverrideCalculationModeChanged(CalculationModeOverride value) {
			UpdateSourceProperty(() => { ((OpenXmlDocumentImporterOptions)Source).OverrideCalculationMode = value; });
		}
		protected override void UpdateSourceProperties() {
			// A property still at its registered default is skipped, so Source keeps its own
			// value. A null password differs from the default string and is copied.
			if (EncryptionPassword != (string)GetDefaultValue(EncryptionPasswordProperty))
				((OpenXmlDocumentImporterOptions)Source).EncryptionPassword = EncryptionPassword;
			// For example, leaving OverrideCalculationMode at NoOverride writes nothing, while any
			// other mode is assigned to Source.
			if (OverrideCalculationMode != (CalculationModeOverride)GetDefaultValue(OverrideCalculationModeProperty))
				((OpenXmlDocumentImporterOptions)Source).OverrideCalculationMode = OverrideCalculationMode;
		}
		protected override void UpdateProperty(string propertyName, object value) {
			// Names are matched against the registered strings, and any other name is ignored.
			if (propertyName == "EncryptionPassword")
				this.SetCurrentValue(EncryptionPasswordProperty, value);
			else if (propertyName == "OverrideCalculationMode")
				this.SetCurrentValue(OverrideCalculationModeProperty, value);
		}
		/// <summary>
		/// Assigning with SetCurrentValue raises the change callbacks, which send the values back
		/// toward Source.
		/// </summary>
		protected override void UpdateAllProperties() {
			// Both values are read through the same cast used elsewhere in this class, so this
			// method also depends on Source's runtime type.
			SetCurrentValue(EncryptionPasswordProperty, ((OpenXmlDocumentImporterOptions)Source).EncryptionPassword);
			SetCurrentValue(OverrideCalculationModeProperty, ((OpenXmlDocumentImporterOptions)Source).OverrideCalculationMode);
		}
	}
}
