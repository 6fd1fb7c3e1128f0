/*
 * Hosts the insert-table form: it binds the view model and links one reference editor to that
 * model's spreadsheet control.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.XtraSpreadsheet.Forms;
using DevExpress.XtraSpreadsheet.Model;
namespace DevExpress.Garsator.Spreadsheet.Forms {
	[SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Back-compatibility")]
	public partial class InsertTableControl : ReferenceEditBaseControl {
		public InsertTableControl(InsertTableViewModel viewModel)
			: base(viewModel) {
			this.InitializeComponent();
			this.DataContext = viewModel;
			this.editReference.SpreadsheetControl = viewModel.Control;
			this.SetUpReferenceEditor(this.editReference, ReferenceEditPositionType.Side, null, false, false);
			this.Loaded += this.OnLoaded;
		}
		/// <summary>
		/// This runs on Loaded because focus can only move to an element that is already in the
		/// visual tree.
		/// </summary>
		void OnLoaded(object sender, RoutedEventArgs e) {
			this.editReference.Focus();
		}
	}
}
