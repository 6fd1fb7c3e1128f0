/*
 * Hosts the pivot table data source dialog. The constructor binds the view model, attaches the
 * reference editor to the view model's spreadsheet control, and configures that editor. The editor
 * receives focus once the control has loaded.
 */
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.XtraSpreadsheet.Forms;
using System.Windows;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class ChangeDataSourcePivotTableControl : ReferenceEditBaseControl {
        public ChangeDataSourcePivotTableControl(ChangeDataSourcePivotTableViewModel viewModel) : base(viewModel) {
            InitializeComponent();
            this.DataContext = viewModel;
            this.editReference.SpreadsheetControl = viewModel.Control;
            // Passes null where the chart data dialog passes "=".
            SetUpReferenceEditor(editReference, DevExpress.XtraSpreadsheet.Model.ReferenceEditPositionType.Center, null, true, false);
            this.Loaded += OnLoaded;
        }
        void OnLoaded(object sender, RoutedEventArgs e) {
            editReference.Focus();
        }
    }
}
