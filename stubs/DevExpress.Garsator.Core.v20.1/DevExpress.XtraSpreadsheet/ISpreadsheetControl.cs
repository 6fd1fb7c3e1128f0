// Stand-in for the control suite's spreadsheet control contract (absent framework).
namespace DevExpress.XtraSpreadsheet {
    public interface ISpreadsheetControl {
        DevExpress.XtraSpreadsheet.Internal.InnerSpreadsheetControl InnerControl { get; }
        void Redraw();
        void ShowPivotTableMoreSortOptionsForm(DevExpress.XtraSpreadsheet.Forms.PivotTableMoreSortOptionsViewModel viewModel);
        DevExpress.Spreadsheet.IWorkbook Document { get; }
    }
}
