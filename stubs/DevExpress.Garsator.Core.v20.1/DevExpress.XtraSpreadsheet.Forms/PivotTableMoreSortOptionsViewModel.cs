// Stand-in for the control suite's pivot table more sort options dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class PivotTableMoreSortOptionsViewModel : IReferenceEditViewModel {
        public DevExpress.XtraSpreadsheet.ISpreadsheetControl Control { get; set; }
        public ISortOptionsForm SortOptionsForm { get; set; }
        public string Reference { get; set; }
        public bool HasSortingByDataField { get; set; }
        public int SortingDataFieldIndex { get; set; }
        public bool SortAutomatically { get; set; }
        public bool SortByGrandTotal { get; set; }
        public DevExpress.XtraSpreadsheet.Model.CellRange Selection { get; set; }
        public object ItemReferences { get; set; }
        public object Axis { get; set; }
        public PivotTableMoreSortOptionsViewModel(PivotTableSortOptionsViewModel viewModel) {
        }
    }
}
