/*
 * Exposes the XLS import settings of an XlsDocumentImporterOptions Source (password, formula
 * validation and calculation-mode override) as WPF dependency properties. Setting a property fires
 * its change callback, which passes UpdateSourceProperty a lambda that assigns the value to the
 * same-named member of Source. UpdateAllProperties reads all three values from Source into the
 * properties, and UpdateSourceProperties writes back only those that differ from their registered
 * defaults. UpdateProperty lets a caller set one property by its name string.
 */
using System;
using System.ComponentModel;
using System.Windows;
using DevExpress.XtraSpreadsheet.Import;

namespace DevExpress.Garsator.Spreadsheet {
	public class SpreadsheetXlsImportOptions : SpreadsheetOptionsBase<XlsDocumentImporterOptions> {
		public static readonly DependencyProperty PasswordProperty;
		public static readonly DependencyProperty ValidateFormulaProperty;
		public static readonly DependencyProperty OverrideCalculationModeProperty;
		static SpreadsheetXlsImportOptions() {
			Type ownerType = typeof(SpreadsheetXlsImportOptions);
			// Each callback casts the sender to this type and forwards e.NewValue. The three
			// defaults registered here are the reference values that UpdateSourceProperties
			// compares against.
			PasswordProperty = DependencyProperty.Register("Password", typeof(string), ownerType, new FrameworkPropertyMetadata(string.Empty, (DependencyObject d, DependencyPropertyChangedEventArgs e) => ((SpreadsheetXlsImportOptions)d).OnPasswordChanged((string)e.NewValue)));
			ValidateFormulaProperty = DependencyProperty.Register("ValidateFormula", typeof(bool), ownerType, new FrameworkPropertyMetadata(false, (DependencyObject d, DependencyPropertyChangedEventArgs e) => ((SpreadsheetXlsImportOptions)d).OnValidateFormulaChanged((bool)e.NewValue)));
			OverrideCalculationModeProperty = DependencyProperty.Register("OverrideCalculationMode", typeof(CalculationModeOverride), ownerType, new FrameworkPropertyMetadata(CalculationModeOverride.NoOverride, (DependencyObject d, DependencyPropertyChangedEventArgs e) => ((SpreadsheetXlsImportOptions)d).OnOverrideCalculationModeChanged((CalculationModeOverride)e.NewValue)));
		}
		/// <summary>
		/// These attributes keep Password out of designer serialization, IntelliSense and the
		/// property grid, although it stays settable from code and bindings.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public string Password {
			get { return (string)GetValue(PasswordProperty); }
			set { SetValue(PasswordProperty, value); }
		}
		[ Description("Gets or sets a value specifying whether to validate formulas when importing a workbook. This is a dependency property.")]
		public bool ValidateFormula {
			get { return (bool)GetValue(ValidateFormulaProperty); }
			set { SetValue(ValidateFormulaProperty, value); }
		}
		[ Description("Specifies how to change the calculation mode for a loaded document.")]
		public CalculationModeOverride OverrideCalculationMode {
			get { return (CalculationModeOverride)GetValue(OverrideCalculationModeProperty); }
			set { SetValue(OverrideCalculationModeProperty, value); }
		}
		/// <summary>
		/// Password reaches Source only through this callback or through UpdateSourceProperties;
		/// there is no other path to Source.Password in this class.
		/// </summary>
		void OnPasswordChanged(string value) {
			UpdateSourceProperty(() => { Source.Password = value; });
		}
		void OnValidateFormulaChanged(bool value) {
			UpdateSourceProperty(() => { Source.ValidateFormula = value; });
		}
		void OnOverrideCalculationModeChanged(CalculationModeOverride value) {
			UpdateSourceProperty(() => { Source.OverrideCalculationMode = value; });
		}
		protected override void UpdateSourceProperties() {
			// The comparison is ordinal string equality against the registered default, so a null
			// Password counts as different and is copied to Source.
			if (Password != (string)GetDefaultValue(PasswordProperty))
				Source.Password = Password;
			// For a bool with default false, this writes to Source only when ValidateFormula is
			// true; false is never pushed by this method.
			if (ValidateFormula != (bool)GetDefaultValue(ValidateFormulaProperty))
				Source.ValidateFormula = ValidateFormula;
			// NoOverride is the default, so only an explicit override mode is copied to Source;
			// leaving it at NoOverride keeps whatever Source already holds.
			if (OverrideCalculationMode != (CalculationModeOverride)GetDefaultValue(OverrideCalculationModeProperty))
				Source.OverrideCalculationMode = OverrideCalculationMode;
		}
		protected override void UpdateProperty(string propertyName, object value) {
			// Unrecognized names fall through all branches and change nothing. Each recognized
			// name must equal the string used in its DependencyProperty.Register call.
			if (propertyName == "Password")
				this.SetCurrentValue(PasswordProperty, value);
			else if (propertyName == "ValidateFormula")
				this.SetCurrentValue(ValidateFormulaProperty, value);
			else if(propertyName == "OverrideCalculationMode")
				this.SetCurrentValue(OverrideCalculationModeProperty, value);
		}
		/// <summary>
		/// These assignments keep any bindings and raise the change callbacks, which route each value
		/// back through UpdateSourceProperty.
		/// </summary>
		protected override void UpdateAllProperties() {
			// Reading from Source and writing through SetCurrentValue makes the properties mirror
			// Source.
			SetCurrentValue(PasswordProperty, Source.Password);
			SetCurrentValue(ValidateFormulaProperty, Source.ValidateFormula);
			SetCurrentValue(OverrideCalculationModeProperty, Source.OverrideCalculationMode);
		}
	}
}
