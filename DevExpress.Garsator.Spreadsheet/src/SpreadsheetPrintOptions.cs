/*
 * Exposes the print placeholder and print content settings as dependency properties synced with an
 * engine print options object through the base class. PrintPlaceholders is read and written
 * through a cast of Source to WorkbookPrintOptions, so the cast requires the attached source to be
 * of that type. Local values still at their defaults, true and Default, are not pushed when a
 * Source is attached.
 */
using System;
using System.Windows;
using DevExpress.XtraSpreadsheet;
using DevExpress.Garsator.Bars;

namespace DevExpress.Garsator.Spreadsheet {
	public class SpreadsheetPrintOptions : SpreadsheetOptionsBase<DevExpress.XtraSpreadsheet.SpreadsheetPrintOptions> {
		public static readonly DependencyProperty PrintPlaceholdersProperty;
		public static readonly DependencyProperty PrintContentProperty;
		static SpreadsheetPrintOptions() {
			Type ownerType = typeof(SpreadsheetPrintOptions);
			// PrintPlaceholders defaults to true and PrintContent to Default. Each callback
			// forwards the new value to Source while the Changed handler is detached.
			PrintPlaceholdersProperty = DependencyProperty.Register("PrintPlaceholders", typeof(bool), ownerType, new FrameworkPropertyMetadata(true, (d, e) => ((SpreadsheetPrintOptions)d).OnPrintPlaceholdersChanged((bool)e.NewValue)));
			PrintContentProperty = DependencyProperty.Register("PrintContent", typeof(SpreadsheetPrintContent), ownerType, new FrameworkPropertyMetadata(SpreadsheetPrintContent.Default, (d, e) => ((SpreadsheetPrintOptions)d).OnPrintContentChanged((SpreadsheetPrintContent)e.NewValue)));
		}
		public SpreadsheetPrintOptions() {
		}
		public bool PrintPlaceholders {
			get { return (bool)GetValue(PrintPlaceholdersProperty); }
			set { SetValue(PrintPlaceholdersProperty, value); }
		}
		public SpreadsheetPrintContent PrintContent {
			get { return (SpreadsheetPrintContent)GetValue(PrintContentProperty); }
			set { SetValue(PrintContentProperty, value); }
		}
		void OnPrintPlaceholdersChanged(bool value) {
			UpdateSourceProperty(() => {
				((DevExpress.XtraSpreadsheet.WorkbookPrintOptions)Source).PrintPlaceholders = value;
			});
		}
		void OnPrintContentChanged(SpreadsheetPrintContent value) {
			UpdateSourceProperty(() => {
				Source.PrintContent = value;
			});
		}
		/// <summary>
		/// Runs from SetSource before subscription. For example, PrintPlaceholders set to false in
		/// markup is written to Source, while a value left at true is not.
		/// </summary>
		protected override void UpdateSourceProperties() {
			if(PrintPlaceholders != (bool)GetDefaultValue(PrintPlaceholdersProperty))
				((DevExpress.XtraSpreadsheet.WorkbookPrintOptions)Source).PrintPlaceholders = PrintPlaceholders;
			if(PrintContent != (SpreadsheetPrintContent)GetDefaultValue(PrintContentProperty))
				Source.PrintContent = PrintContent;
		}
		/// <summary>
		/// Values are stored with SetCurrentValue, so a binding on either property stays in place.
		/// </summary>
		protected override void UpdateProperty(string propertyName, object value) {
			if(propertyName == "PrintPlaceholders")
				SetCurrentValue(PrintPlaceholdersProperty, value);
			if(propertyName == "PrintContent")
				SetCurrentValue(PrintContentProperty, value);
		}
		/// <summary>
		/// The assignments fire the change callbacks, so each value is echoed to Source with the
		/// Changed handler detached.
		/// </summary>
		protected override void UpdateAllProperties() {
			SetCurrentValue(PrintPlaceholdersProperty, ((DevExpress.XtraSpreadsheet.WorkbookPrintOptions)Source).PrintPlaceholders);
			SetCurrentValue(PrintContentProperty, Source.PrintContent);
		}
	}
}
