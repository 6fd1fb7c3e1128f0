/*
 * Hosts the sheet-rename form and filters typed characters before they reach the name box.
 */
using System.Linq;
using System.Windows.Input;
using System.Windows.Controls;
using DevExpress.Garsator.Editors;
using DevExpress.XtraSpreadsheet.Forms;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class RenameSheetControl : UserControl {
		public RenameSheetControl(RenameSheetViewModel viewModel) {
			InitializeComponent();
			this.DataContext = viewModel;
		}
		/// <summary>
		/// Blocks an apostrophe typed at the start of the name and every character the view model
		/// lists as restricted. Only the first character of the composed text is checked.
		/// </summary>
		void TextEditTextInput(object sender, TextCompositionEventArgs e) {
			TextEdit edtName = sender as TextEdit;
			RenameSheetViewModel viewModel = DataContext as RenameSheetViewModel;
			char c = e.Text[0];
			bool isFirstApostrophe = c == '\'' && edtName.SelectionStart == 0;
			if (isFirstApostrophe || viewModel.GetRestrictedCharacters().Contains(c))
				e.Handled = true;
		}
	}
}
