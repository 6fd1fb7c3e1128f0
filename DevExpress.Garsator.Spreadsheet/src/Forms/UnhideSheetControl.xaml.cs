/*
 * Binds an UnhideSheetViewModel and confirms the enclosing dialog on a list double-click.
 */
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Editors;
using DevExpress.XtraSpreadsheet.Forms;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

namespace DevExpress.Garsator.Spreadsheet.Forms
{
	public partial class UnhideSheetControl : UserControl
	{
		public UnhideSheetControl(UnhideSheetViewModel viewModel)
		{
			InitializeComponent();
			this.DataContext = viewModel;
		}
		void ListBoxEditMouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			// Without an enclosing DXDialog nothing happens; otherwise the result is set to true
			// before closing, so the dialog ends as accepted.
			DXDialog dialog = LayoutHelper.FindParentObject<DXDialog>(this);
			if (dialog != null)
			{
				dialog.DialogResult = true;
				dialog.Close();
			}
		}
	}
}
