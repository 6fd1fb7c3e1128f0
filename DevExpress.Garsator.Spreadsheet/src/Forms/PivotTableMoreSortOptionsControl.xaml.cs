/*
 * Hosts the spreadsheet reference editor for the pivot table's more-sort-options form and turns
 * each edited reference into a single cell range on the view model.
 */
using System.Windows;
using System.Windows.Automation;
using DevExpress.XtraSpreadsheet.Forms;
using System.Windows.Controls;
using DevExpress.XtraSpreadsheet.Model;
using DevExpress.Garsator.Editors;
using DevExpress.XtraSpreadsheet.Internal;
using DevExpress.Garsator.Spreadsheet.Internal;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class PivotTableMoreSortOptionsControl : ReferenceEditBaseControl {
        PivotTableMoreSortOptionsViewModel viewModel;
        public PivotTableMoreSortOptionsControl(PivotTableMoreSortOptionsViewModel viewModel)
            : base(viewModel) {
            InitializeComponent();
            DataContext = viewModel;
            this.viewModel = viewModel;
            // The editor is attached to the view model's spreadsheet control before
            // SetUpReferenceEditor runs.
            edtReference.SpreadsheetControl = viewModel.Control;
            SetUpReferenceEditor(edtReference, ReferenceEditPositionType.SetControlPosition, null);
        }
        /// <summary>
        /// Parses the new text with the workbook's data context. A reference with several areas
        /// keeps only its first area, and text that does not parse sets Selection to null.
        /// </summary>
        void OnReferenceChanged(object sender, DevExpress.Garsator.Editors.EditValueChangedEventArgs e) {
            WorkbookDataContext dataContext = ((InnerSpreadsheetDocumentServer)viewModel.Control.InnerControl).DocumentModel.DataContext;
            CellRangeBase range = DevExpress.XtraSpreadsheet.Model.CellRangeBase.TryParse(e.NewValue.ToString(), dataContext);
            viewModel.Selection = range != null ? range.GetAreaByIndex(0) : null;
        }
    }
}
