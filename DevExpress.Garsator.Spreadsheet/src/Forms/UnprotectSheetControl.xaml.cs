/*
 * Hosts an UnprotectSheetViewModel as the data context, so the XAML bindings read from it.
 */
using DevExpress.XtraSpreadsheet.Forms;
using System.Windows.Controls;

namespace DevExpress.Garsator.Spreadsheet.Forms
{
	public partial class UnprotectSheetControl : UserControl
	{
		public UnprotectSheetControl(UnprotectSheetViewModel viewModel)
		{
			InitializeComponent();
			this.DataContext = viewModel;
		}
	}
}
