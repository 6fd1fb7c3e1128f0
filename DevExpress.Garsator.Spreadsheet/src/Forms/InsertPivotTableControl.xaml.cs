/*
 * Hosts the insert-pivot-table form. The constructor binds the view model and points two reference
 * editors at the view model's spreadsheet control so ranges can be picked there. It then focuses
 * the data-source editor once the control has loaded.
 */
namespace DevExpress.Garsator.Spreadsheet.Forms {
	using System.Diagnostics.CodeAnalysis;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Controls.Primitives;
	using System.Windows.Input;
	using DevExpress.Garsator.Editors;
	using DevExpress.Garsator.Editors.Helpers;
	using DevExpress.Garsator.Spreadsheet.Internal;
	using DevExpress.XtraSpreadsheet.Forms;
	using DevExpress.XtraSpreadsheet.Model;
	[SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Back-compatibility")]
	public partial class InsertPivotTableControl : ReferenceEditBaseControl {
		public InsertPivotTableControl(InsertPivotTableViewModel viewModel)
			: base(viewModel) {
			this.InitializeComponent();
			this.DataContext = viewModel;
			this.editDataSource.SpreadsheetControl = viewModel.Control;
			this.SetUpReferenceEditor(this.editDataSource, ReferenceEditPositionType.Side, null, true, false);
			this.editLocation.SpreadsheetControl = viewModel.Control;
			this.SetUpReferenceEditor(this.editLocation, ReferenceEditPositionType.Side, null, true, false);
			this.Loaded += this.OnLoaded;
		}
		void OnLoaded(object sender, RoutedEventArgs e) {
			this.editDataSource.Focus();
		}
		/// <summary>
		/// Focus is queued at Input priority instead of being set at once, so it runs after the
		/// enable change has been processed. Becoming disabled does nothing.
		/// </summary>
		void editLocation_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e) {
			if(this.editLocation.IsEnabled)
				Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Input, new System.Action(() => {
					Keyboard.Focus(this.editLocation);
				}));
		}
	}
}
