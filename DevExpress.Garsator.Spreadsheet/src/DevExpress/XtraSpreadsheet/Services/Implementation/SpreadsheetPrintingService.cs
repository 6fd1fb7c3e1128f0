/*
 * Opens the print preview, either plain or ribbon, for a spreadsheet control's inner control. When
 * a WPF SpreadsheetControl is passed, the theme and owner window are taken from it.
 */
using DevExpress.Office.Printing;
using DevExpress.Utils.CommonDialogs.Internal;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.DataNodes.Printers;
using DevExpress.XtraPrinting.XamlExport;
using DevExpress.XtraSpreadsheet;
using System.Windows;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Printing;
using DevExpress.Garsator.Spreadsheet;

namespace DevExpress.XtraSpreadsheet.Services.Implementation {
	public class SpreadsheetPrintingService : ISpreadsheetPrintingService {
		/// <summary>
		/// Runs once, before the type is first used, and registers the XAML exporter for
		/// OfficeRectBrick so that preview pages can export those bricks.
		/// </summary>
		static SpreadsheetPrintingService() {
			BrickXamlExporterFactory.RegisterExporter(typeof(OfficeRectBrick), typeof(OfficeRectBrickXamlExporter));
		}
		public void ShowPrintPreview(ISpreadsheetControl control) {
			ShowPrintPreviewCore(control, false);
		}
		public void ShowRibbonPrintPreview(ISpreadsheetControl control) {
			ShowPrintPreviewCore(control, true);
		}
		void ShowPrintPreviewCore(ISpreadsheetControl control, bool showRibbonPreview) {
			// Any ISpreadsheetControl that is not a SpreadsheetControl gets a null theme name and
			// a null parent window. Its inner control is still previewed.
			SpreadsheetControl spreadsheetControl = control as SpreadsheetControl;
			string themeName = spreadsheetControl?.GetValue(ThemeManager.ThemeNameProperty) as string;
			Window parent = spreadsheetControl != null ? LayoutHelper.FindParentObject<Window>(spreadsheetControl) : null;
			if(showRibbonPreview)
				PrintHelper.ShowRibbonPrintPreviewDialog(parent, control.InnerControl, null, null, themeName);
			else
				PrintHelper.ShowPrintPreviewDialog(parent, control.InnerControl, null, null, themeName);
		}
	}
}
