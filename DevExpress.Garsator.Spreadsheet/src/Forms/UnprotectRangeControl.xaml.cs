/*
 * A user control whose only logic is taking an UnprotectRangeViewModel as its data context.
 */
using DevExpress.XtraSpreadsheet.Forms;
using System.Windows.Controls;

namespace DevExpress.Garsator.Spreadsheet.Forms
{
	public partial class UnprotectRangeControl : UserControl
	{
		public UnprotectRangeControl(UnprotectRangeViewModel viewModel)
		{
			InitializeComponent();
			this.DataContext = viewModel;
		}
	}
}
