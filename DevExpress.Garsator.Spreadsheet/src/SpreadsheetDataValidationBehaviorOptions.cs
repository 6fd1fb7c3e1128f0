/*
 * Mirrors three data-validation capability settings of a wrapped XtraSpreadsheet options object
 * (Source) as WPF dependency properties, keeping both sides in step. A change on this side goes
 * through a static change callback, then an instance handler, which hands an assignment to Source
 * to UpdateSourceProperty. The other way, UpdateProperty copies one named value from Source and
 * UpdateAllProperties copies all three. UpdateSourceProperties pushes only the values that differ
 * from their defaults into Source.
 */
using System.Windows;
using System.ComponentModel;
using DevExpress.Garsator.Core;
using DevExpress.XtraSpreadsheet;

namespace DevExpress.Garsator.Spreadsheet {
	/// <summary>
	/// Each dependency property here matches a same-named property on Source. The string passed to
	/// Register is that name, and UpdateProperty matches on the same name through nameof.
	/// </summary>
	public class SpreadsheetDataValidationBehaviorOptions : SpreadsheetOptionsBase<XtraSpreadsheet.SpreadsheetDataValidationBehaviorOptions> {
		#region Properties
		/// <summary>
		/// The default is DocumentCapability.Default. WPF runs the change callback only when the
		/// effective value actually changes, so setting the same value again sends nothing to
		/// Source.
		/// </summary>
		public static readonly DependencyProperty ModifyValidationRulesProperty = DependencyProperty.Register("ModifyValidationRules", typeof(DocumentCapability), typeof(SpreadsheetDataValidationBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default, OnModifyValidationRulesChanged));

		public static readonly DependencyProperty CircleInvalidDataProperty = DependencyProperty.Register("CircleInvalidData", typeof(DocumentCapability), typeof(SpreadsheetDataValidationBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default, OnCircleInvalidDataChanged));

		public static readonly DependencyProperty ClearValidationCirclesProperty = DependencyProperty.Register("ClearValidationCircles", typeof(DocumentCapability), typeof(SpreadsheetDataValidationBehaviorOptions),
			new FrameworkPropertyMetadata(DocumentCapability.Default, OnClearValidationCirclesChanged));

		[Description("Gets or sets the document's capability to create, modify or clear data validation rules. This is a dependency property.")]
		public DocumentCapability ModifyValidationRules {
			get { return (DocumentCapability)GetValue(ModifyValidationRulesProperty); }
			set { SetValue(ModifyValidationRulesProperty, value); }
		}
		[Description("Gets or sets the document's capability to display circles around incorrect values entered into validated cells. This is a dependency property.")]
		public DocumentCapability CircleInvalidData {
			get { return (DocumentCapability)GetValue(CircleInvalidDataProperty); }
			set { SetValue(CircleInvalidDataProperty, value); }
		}
		[Description("Gets or sets the document's capability to hide data validation circles. This is a dependency property.")]
		public DocumentCapability ClearValidationCircles {
			get { return (DocumentCapability)GetValue(ClearValidationCirclesProperty); }
			set { SetValue(ClearValidationCirclesProperty, value); }
		}
		#endregion

		#region Events
		/// <summary>
		/// WPF calls the static callback with the owning object as d, and registration ties it to
		/// this type, so the cast holds. NewValue arrives boxed and is unboxed to the enum before
		/// the instance handler runs.
		/// </summary>
		static void OnModifyValidationRulesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			((SpreadsheetDataValidationBehaviorOptions)d).OnModifyValidationRulesChanged((DocumentCapability)e.NewValue);
		}
		static void OnCircleInvalidDataChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			((SpreadsheetDataValidationBehaviorOptions)d).OnCircleInvalidDataChanged((DocumentCapability)e.NewValue);
		}
		static void OnClearValidationCirclesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			((SpreadsheetDataValidationBehaviorOptions)d).OnClearValidationCirclesChanged((DocumentCapability)e.NewValue);
		}

		/// <summary>
		/// The assignment to Source is passed to UpdateSourceProperty as a delegate rather than run
		/// here, so that method decides how and when the write happens.
		/// </summary>
		void OnModifyValidationRulesChanged(DocumentCapability value) {
			UpdateSourceProperty(() => Source.ModifyValidationRules = value);
		}
		void OnCircleInvalidDataChanged(DocumentCapability value) {
			UpdateSourceProperty(() => Source.CircleInvalidData = value);
		}
		void OnClearValidationCirclesChanged(DocumentCapability value) {
			UpdateSourceProperty(() => Source.ClearValidationCircles = value);
		}
		#endregion

		#region SpreadsheetOptionsBase<DevExpress.XtraSpreadsheet.SpreadsheetDataValidationBehaviorOptions>
		/// <summary>
		/// A property still at the value GetDefaultValue reports leaves the matching Source option
		/// untouched. For example, if only CircleInvalidData has been set to something other than
		/// Default, only Source.CircleInvalidData is written.
		/// </summary>
		protected override void UpdateSourceProperties() {
			if (ModifyValidationRules != (DocumentCapability)GetDefaultValue(ModifyValidationRulesProperty))
				Source.ModifyValidationRules = ModifyValidationRules;
			if (CircleInvalidData != (DocumentCapability)GetDefaultValue(CircleInvalidDataProperty))
				Source.CircleInvalidData = CircleInvalidData;
			if (ClearValidationCircles != (DocumentCapability)GetDefaultValue(ClearValidationCirclesProperty))
				Source.ClearValidationCircles = ClearValidationCircles;
		}
		/// <summary>
		/// Names other than the three listed fall through and are ignored. The value is passed as
		/// an object, and WPF rejects it if it is not a DocumentCapability.
		/// </summary>
		protected override void UpdateProperty(string propertyName, object value) {
			if (propertyName == nameof(XtraSpreadsheet.SpreadsheetDataValidationBehaviorOptions.ModifyValidationRules))
				SetCurrentValue(ModifyValidationRulesProperty, value);
			else if (propertyName == nameof(XtraSpreadsheet.SpreadsheetDataValidationBehaviorOptions.CircleInvalidData))
				SetCurrentValue(CircleInvalidDataProperty, value);
			else if (propertyName == nameof(XtraSpreadsheet.SpreadsheetDataValidationBehaviorOptions.ClearValidationCircles))
				SetCurrentValue(ClearValidationCirclesProperty, value);
		}
		/// <summary>
		/// SetCurrentValue changes the effective value without replacing a binding or local value
		/// source, so XAML bindings on these properties survive a refresh from Source.
		/// </summary>
		protected override void UpdateAllProperties() {
			SetCurrentValue(ModifyValidationRulesProperty, Source.ModifyValidationRules);
			SetCurrentValue(CircleInvalidDataProperty, Source.CircleInvalidData);
			SetCurrentValue(ClearValidationCirclesProperty, Source.ClearValidationCircles);
		}
		#endregion
	}
}
