/*
 * Shows the move-or-copy-sheet form bound to its view model, where a double-click in the list
 * confirms the dialog.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Editors;
using DevExpress.XtraSpreadsheet.Forms;
namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class MoveOrCopySheetControl : UserControl {
		public MoveOrCopySheetControl(MoveOrCopySheetViewModel viewModel) {
			InitializeComponent();
			this.DataContext = viewModel;
		}
		void OnListboxMouseDoubleClick(object sender, MouseButtonEventArgs e) {
			DXDialog parentDialog = LayoutHelper.FindParentObject<DXDialog>(this);
			// Outside a DXDialog the double-click does nothing. Otherwise DialogResult is set to
			// true before Close, so the caller sees a confirmed result.
			if (parentDialog != null) {
				parentDialog.DialogResult = true;
				parentDialog.Close();
			}
		}
	}
}
