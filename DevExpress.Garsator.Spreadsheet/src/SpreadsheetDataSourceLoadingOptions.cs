/*
 * Mirrors the engine's CustomAssemblyBehavior option as a dependency property and syncs it with
 * Source through the base class. Local changes are written to Source with its Changed handler
 * detached, and engine changes come back through UpdateProperty or UpdateAllProperties.
 */
using System;
using System.Windows;
using DevExpress.XtraSpreadsheet;
using DevExpress.Garsator.Bars;

namespace DevExpress.Garsator.Spreadsheet {
	public class SpreadsheetDataSourceLoadingOptions : SpreadsheetOptionsBase<DevExpress.XtraSpreadsheet.SpreadsheetDataSourceLoadingOptions> {
		public static readonly DependencyProperty CustomAssemblyBehaviorProperty;
		static SpreadsheetDataSourceLoadingOptions() {
			Type ownerType = typeof(SpreadsheetDataSourceLoadingOptions);
			// The default is Prompt. This default decides whether UpdateSourceProperties pushes
			// the value when a Source is attached.
			CustomAssemblyBehaviorProperty = DependencyProperty.Register("CustomAssemblyBehavior", typeof(SpreadsheetCustomAssemblyBehavior), ownerType, new FrameworkPropertyMetadata(SpreadsheetCustomAssemblyBehavior.Prompt, (d, e) => ((SpreadsheetDataSourceLoadingOptions)d).OnCustomAssemblyBehaviorChanged((SpreadsheetCustomAssemblyBehavior)e.NewValue)));
		}
		public SpreadsheetCustomAssemblyBehavior CustomAssemblyBehavior {
			get { return (SpreadsheetCustomAssemblyBehavior)GetValue(CustomAssemblyBehaviorProperty); }
			set { SetValue(CustomAssemblyBehaviorProperty, value); }
		}
		void OnCustomAssemblyBehaviorChanged(SpreadsheetCustomAssemblyBehavior value) {
			UpdateSourceProperty(() => {
				Source.CustomAssemblyBehavior = value;
			});
		}
		/// <summary>
		/// Pushes the value only when it was changed from Prompt, so an untouched default leaves
		/// Source's own value alone.
		/// </summary>
		protected override void UpdateSourceProperties() {
			if(CustomAssemblyBehavior != (SpreadsheetCustomAssemblyBehavior)GetDefaultValue(CustomAssemblyBehaviorProperty))
				Source.CustomAssemblyBehavior = CustomAssemblyBehavior;
		}
		protected override void UpdateProperty(string propertyName, object value) {
			if(propertyName == "CustomAssemblyBehavior")
				SetCurrentValue(CustomAssemblyBehaviorProperty, value);
		}
		protected override void UpdateAllProperties() {
			SetCurrentValue(CustomAssemblyBehaviorProperty, Source.CustomAssemblyBehavior);
		}
	}
}
