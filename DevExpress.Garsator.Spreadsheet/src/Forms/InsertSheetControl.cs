/*
 * Shows the insert sheet form. The constructor loads the markup first and then sets the given view
 * model as DataContext, so the markup bindings resolve against it.
 */
namespace DevExpress.Garsator.Spreadsheet.Forms {
	using System.Windows;
	using System.Windows.Controls;
	using DevExpress.XtraSpreadsheet.Model;
	using DevExpress.XtraSpreadsheet.Forms;
	using DevExpress.Garsator.Spreadsheet.Model;
	using DevExpress.Garsator.Spreadsheet.Localization;
	using DevExpress.Garsator.Spreadsheet.Internal;
	public partial class InsertSheetControl : UserControl {
		public InsertSheetControl(InsertSheetViewModel viewModel) {
			InitializeComponent();
			DataContext = viewModel;
		}
	}
}
