/*
 * Holds the Formula AutoComplete switch and search mode as dependency properties synced both ways
 * with an engine options object. The defaults are true and StartsWith, and UpdateSourceProperties
 * compares against them, so a newly attached Source only receives values that were moved off those
 * defaults. Engine-side changes are applied with SetCurrentValue, which keeps any binding on the
 * property in place.
 */
using System;
using System.Windows;

using DevExpress.Garsator.Bars;

namespace DevExpress.Garsator.Spreadsheet {
	public class SpreadsheetFormulaAutoCompleteOptions : SpreadsheetOptionsBase<DevExpress.XtraSpreadsheet.SpreadsheetFormulaAutoCompleteOptions> {
		public static readonly DependencyProperty EnabledProperty;
		public static readonly DependencyProperty SearchModeProperty;
		static SpreadsheetFormulaAutoCompleteOptions() {
			Type ownerType = typeof(SpreadsheetFormulaAutoCompleteOptions);
			// Enabled defaults to true, so a local false is the only Enabled value that
			// UpdateSourceProperties pushes when a Source is attached.
			EnabledProperty = DependencyProperty.Register("Enabled", typeof(bool), ownerType, new FrameworkPropertyMetadata(true, (d, e) => ((SpreadsheetFormulaAutoCompleteOptions)d).OnEnabledChanged((bool)e.NewValue)));
			SearchModeProperty = DependencyProperty.Register("SearchMode", typeof(SpreadsheetFormulaAutoCompleteSearchMode), ownerType, new FrameworkPropertyMetadata(SpreadsheetFormulaAutoCompleteSearchMode.StartsWith, (d, e) => ((SpreadsheetFormulaAutoCompleteOptions)d).OnSearchModeChanged((SpreadsheetFormulaAutoCompleteSearchMode)e.NewValue)));
		}
		[System.ComponentModel.DescriptionAttribute("Gets or sets a value indicating whether the Formula AutoComplete feature is enabled. This is a dependency property.")]
		public bool Enabled {
			get { return (bool)GetValue(EnabledProperty); }
			set { SetValue(EnabledProperty, value); }
		}
		[System.ComponentModel.DescriptionAttribute("Gets or sets a value that specifies what items should appear in the Formula AutoComplete drop-down list. This is a dependency property.")]
		public SpreadsheetFormulaAutoCompleteSearchMode SearchMode {
			get { return (SpreadsheetFormulaAutoCompleteSearchMode)GetValue(SearchModeProperty); }
			set { SetValue(SearchModeProperty, value); }
		}
		void OnEnabledChanged(bool value) {
			UpdateSourceProperty(() => {
				Source.Enabled = value;
			});
		}
		void OnSearchModeChanged(SpreadsheetFormulaAutoCompleteSearchMode value) {
			UpdateSourceProperty(() => {
				Source.SearchMode = value;
			});
		}
		/// <summary>
		/// Called from SetSource before subscription. For example, SearchMode left at StartsWith is
		/// not written, and Source keeps whatever mode it already has.
		/// </summary>
		protected override void UpdateSourceProperties() {
			if(Enabled != (bool)GetDefaultValue(EnabledProperty))
				Source.Enabled = Enabled;
			if(SearchMode != (SpreadsheetFormulaAutoCompleteSearchMode)GetDefaultValue(SearchModeProperty))
				Source.SearchMode = SearchMode;
		}
		/// <summary>
		/// Names are matched exactly, and a name that matches neither property is ignored. The
		/// value is cast to the property type before it is stored.
		/// </summary>
		protected override void UpdateProperty(string propertyName, object value) {
			if(propertyName == "Enabled")
				SetCurrentValue(EnabledProperty, (bool)value);
			if(propertyName == "SearchMode")
				SetCurrentValue(SearchModeProperty, (SpreadsheetFormulaAutoCompleteSearchMode)value);
		}
		/// <summary>
		/// Runs on a bulk change from the engine. The assignments fire the change callbacks,
		/// which write each value back to Source while its Changed handler is detached.
		/// </summary>
		protected override void UpdateAllProperties() {
			SetCurrentValue(EnabledProperty, Source.Enabled);
			SetCurrentValue(SearchModeProperty, Source.SearchMode);
		}
	}
}
