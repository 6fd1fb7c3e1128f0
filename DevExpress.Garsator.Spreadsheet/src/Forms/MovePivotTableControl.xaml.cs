/*
 * Hosts the move-pivot-table form. The constructor binds the view model, connects the location
 * reference editor to the view model's spreadsheet control and focuses that editor after load.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Input;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.XtraSpreadsheet.Forms;
using DevExpress.XtraSpreadsheet.Model;
namespace DevExpress.Garsator.Spreadsheet.Forms {
	[SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Back-compatibility")]
	public partial class MovePivotTableControl : ReferenceEditBaseControl {
		public MovePivotTableControl(MovePivotTableViewModel viewModel)
			: base(viewModel) {
			this.InitializeComponent();
			this.DataContext = viewModel;
			this.editLocation.SpreadsheetControl = viewModel.Control;
			this.SetUpReferenceEditor(this.editLocation, ReferenceEditPositionType.Side, null, true, false);
			this.Loaded += this.OnLoaded;
		}
		void OnLoaded(object sender, RoutedEventArgs e) {
			this.editLocation.Focus();
		}
		/// <summary>
		/// Keyboard focus moves to the editor immediately each time it becomes enabled. Becoming
		/// disabled leaves focus unchanged.
		/// </summary>
		void editLocation_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e) {
			if(this.editLocation.IsEnabled)
				Keyboard.Focus(this.editLocation);
		}
	}
}
