/*
 * Shows the form that asks for a defined name, with the view model as DataContext. The old name
 * label is filled once from GetOldName, so later view model changes do not reach it.
 */
namespace DevExpress.Garsator.Spreadsheet.Forms {
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Controls.Primitives;
	using System.Windows.Media.Animation;
	using DevExpress.Garsator.Spreadsheet.Internal;
	using DevExpress.XtraSpreadsheet.Forms;
	using DevExpress.XtraSpreadsheet.Localization;
	public partial class NameForDefinedNameRequestControl : UserControl {
		public NameForDefinedNameRequestControl(NameForDefinedNameRequestViewModel viewModel) {
			InitializeComponent();
			this.DataContext = viewModel;
			lblOldName.Text = viewModel.GetOldName();
		}
	}
}
