/*
 * Takes an UnprotectWorkbookViewModel and sets it as the data context that the control's bindings
 * use.
 */
using DevExpress.XtraSpreadsheet.Forms;
using System.Windows.Controls;

namespace DevExpress.Garsator.Spreadsheet.Forms
{
	public partial class UnprotectWorkbookControl : UserControl
	{
		public UnprotectWorkbookControl(UnprotectWorkbookViewModel viewModel)
		{
			InitializeComponent();
			this.DataContext = viewModel;
		}
	}
}
