/*
 * Hosts the chart data selection dialog. Its single reference editor is bound to the view model's
 * spreadsheet control and set up with "=" as its third argument. The editor receives focus after
 * loading rather than during construction.
 */
using System.Windows;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.XtraSpreadsheet.Forms;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class ChartSelectDataControl : ReferenceEditBaseControl {
        public ChartSelectDataControl(ChartSelectDataViewModel viewModel) : base(viewModel) {
            InitializeComponent();
            this.DataContext = viewModel;
            this.editReference.SpreadsheetControl = viewModel.Control;
            SetUpReferenceEditor(this.editReference, DevExpress.XtraSpreadsheet.Model.ReferenceEditPositionType.Center, "=", true, false);
            this.Loaded += OnLoaded;
        }
        void OnLoaded(object sender, RoutedEventArgs e) {
            this.editReference.Focus();
        }
    }
}
