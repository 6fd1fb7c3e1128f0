/*
 * Hosts the define-name form for its view model, wiring the reference editor to the view model's
 * spreadsheet control and moving focus to the name box once the control has loaded.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.XtraSpreadsheet.Forms;
using DevExpress.XtraSpreadsheet.Model;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class DefineNameControl : ReferenceEditBaseControl {
		public DefineNameControl(DefineNameViewModel viewModel) : base(viewModel) {
			InitializeComponent();
			this.DataContext = viewModel;
			this.edtReference.SpreadsheetControl = viewModel.Control;
			SetUpReferenceEditor(this.edtReference, ReferenceEditPositionType.NameValue, "=", true, false);
			Loaded += OnLoaded;
		}
		/// <summary>
		/// Runs after the control has loaded, so the name box can take keyboard focus.
		/// </summary>
		void OnLoaded(object sender, RoutedEventArgs e) {
			this.edtName.Focus();
		}
	}
}
