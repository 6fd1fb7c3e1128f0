/*
 * Exposes two boolean cell options as WPF dependency properties and keeps them in step with the
 * engine options object that the base class holds as Source. A local change runs a callback that
 * writes the value to Source with Source's Changed handler detached, so the write is not echoed
 * back. When a Source is attached, only values that differ from the registered defaults are pushed
 * to it. Later engine changes arrive by name through UpdateProperty, or all at once through
 * UpdateAllProperties.
 */
using System;
using System.Windows;

using DevExpress.XtraSpreadsheet;
using DevExpress.Garsator.Bars;

namespace DevExpress.Garsator.Spreadsheet {
	public class SpreadsheetCellOptions : SpreadsheetOptionsBase<DevExpress.XtraSpreadsheet.SpreadsheetCellOptions> {
		public static readonly DependencyProperty AutoFitMergedCellRowHeightProperty;
		public static readonly DependencyProperty KeepCellAlignmentOnShowFormulasProperty;
		static SpreadsheetCellOptions() {
			Type ownerType = typeof(SpreadsheetCellOptions);
			// Defaults to false. The callback forwards each new value to Source, and does nothing
			// while no Source is attached.
			AutoFitMergedCellRowHeightProperty = DependencyProperty.Register("AutoFitMergedCellRowHeight", typeof(bool), ownerType, new FrameworkPropertyMetadata(false, (d, e) => ((SpreadsheetCellOptions)d).OnAutoFitMergedCellRowHeightChanged((bool)e.NewValue)));
			KeepCellAlignmentOnShowFormulasProperty = DependencyProperty.Register("KeepCellAlignmentOnShowFormulas", typeof(bool), ownerType, new FrameworkPropertyMetadata(false, (d, e) => ((SpreadsheetCellOptions)d).OnKeepCellAlignmentOnShowFormulasChanged((bool)e.NewValue)));
		}
		[System.ComponentModel.DescriptionAttribute("Gets or sets a value indicating whether the row height can be automatically adjusted for cells merged across a row and containing wrapped text. This is a dependency property.")]
		public bool AutoFitMergedCellRowHeight {
			get { return (bool)GetValue(AutoFitMergedCellRowHeightProperty); }
			set { SetValue(AutoFitMergedCellRowHeightProperty, value); }
		}
		[System.ComponentModel.DescriptionAttribute("Gets or sets a value indicating whether cell alignment should be preserved when the Show Formulas mode is enabled.")]
		public bool KeepCellAlignmentOnShowFormulas {
			get { return (bool)GetValue(KeepCellAlignmentOnShowFormulasProperty); }
			set { SetValue(KeepCellAlignmentOnShowFormulasProperty, value); }
		}
		void OnAutoFitMergedCellRowHeightChanged(bool value) {
			UpdateSourceProperty(() => {
				Source.AutoFitMergedCellRowHeight = value;
			});
		}
		void OnKeepCellAlignmentOnShowFormulasChanged(bool value) {
			UpdateSourceProperty(() => {
				Source.KeepCellAlignmentOnShowFormulas = value;
			});
		}
		/// <summary>
		/// Called from SetSource before the Changed handler is attached. Values still at their
		/// default are skipped, so the engine keeps its own setting; for example,
		/// AutoFitMergedCellRowHeight left at false does not overwrite a true already held by
		/// Source.
		/// </summary>
		protected override void UpdateSourceProperties() {
			if(AutoFitMergedCellRowHeight != (bool)GetDefaultValue(AutoFitMergedCellRowHeightProperty))
				Source.AutoFitMergedCellRowHeight = AutoFitMergedCellRowHeight;
			if(KeepCellAlignmentOnShowFormulas != (bool)GetDefaultValue(KeepCellAlignmentOnShowFormulasProperty))
				Source.KeepCellAlignmentOnShowFormulas = KeepCellAlignmentOnShowFormulas;
		}
		/// <summary>
		/// SetCurrentValue changes the value without replacing a binding or style on the property.
		/// If the value differs, the change callback writes it back to Source with the handler
		/// detached.
		/// </summary>
		protected override void UpdateProperty(string propertyName, object value) {
			if(propertyName == "AutoFitMergedCellRowHeight")
				SetCurrentValue(AutoFitMergedCellRowHeightProperty, value);
			if(propertyName == "KeepCellAlignmentOnShowFormulas")
				SetCurrentValue(KeepCellAlignmentOnShowFormulasProperty, value);
		}
		/// <summary>
		/// Runs when the engine reports a bulk change, and rereads both properties from Source.
		/// </summary>
		protected override void UpdateAllProperties() {
			SetCurrentValue(AutoFitMergedCellRowHeightProperty, Source.AutoFitMergedCellRowHeight);
			SetCurrentValue(KeepCellAlignmentOnShowFormulasProperty, Source.KeepCellAlignmentOnShowFormulas);
		}
	}
}
