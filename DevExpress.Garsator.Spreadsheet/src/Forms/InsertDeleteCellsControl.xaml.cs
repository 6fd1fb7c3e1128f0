/*
 * Shows the insert or delete cells options and labels the shift choices by operation: right and
 * down for insert, left and up for delete. The entire row and entire column captions are the same
 * for both operations.
 */
using System.Windows.Controls;
using System.Windows.Markup;
using DevExpress.Garsator.Spreadsheet.Localization;
using DevExpress.XtraSpreadsheet.Forms;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class InsertDeleteCellsControl : UserControl {
		/// <summary>
		/// DataContext is set before InitializeComponent, so the view model is already in place
		/// when the markup loads.
		/// </summary>
		public InsertDeleteCellsControl(InsertDeleteCellsViewModel viewModel) {
			DataContext = viewModel;
			InitializeComponent();
			InitializeShiftTypeLabels(viewModel);
		}
		private void InitializeShiftTypeLabels(InsertDeleteCellsViewModel viewModel) {
			if (viewModel.IsInsertOperation) {
				edtItLeftRight.Content = GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_InsertDeleteCellsFormShiftCellsRight);
				// For insert, the text replaces any content already on the item, like the other
				// labels.
				edtItUpDown.Content = GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_InsertDeleteCellsFormShiftCellsDown);
			}
			else {
				edtItLeftRight.Content = GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_InsertDeleteCellsFormShiftCellsLeft);
				edtItUpDown.Content = GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_InsertDeleteCellsFormShiftCellsUp);
			}
			edtItEntireRow.Content = GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_InsertDeleteCellsFormEntireRow);
			edtItEntireColumn.Content = GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_InsertDeleteCellsFormEntireColumn);
		}
	}
}
