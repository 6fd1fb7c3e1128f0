/*
 * Declares operations that open a print preview, plain or ribbon-style, for a given spreadsheet
 * control.
 */
namespace DevExpress.XtraSpreadsheet.Services {
	public interface ISpreadsheetPrintingService {
		void ShowPrintPreview(DevExpress.XtraSpreadsheet.ISpreadsheetControl control);
		void ShowRibbonPrintPreview(DevExpress.XtraSpreadsheet.ISpreadsheetControl control);
	}
}
