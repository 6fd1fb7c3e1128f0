// Stand-in for the control suite's spreadsheet control (absent framework).
namespace DevExpress.Garsator.Spreadsheet {
    public class SpreadsheetControl : System.Windows.Controls.Control, DevExpress.XtraSpreadsheet.ISpreadsheetControl {
        public void ShowHeaderFooterForm(DevExpress.XtraSpreadsheet.Forms.HeaderFooterViewModel viewModel) {
        }
        public DevExpress.XtraSpreadsheet.Internal.InnerSpreadsheetControl InnerControl { get; set; }
        public void Redraw() {
        }
        public DevExpress.XtraSpreadsheet.Model.DocumentModel DocumentModel { get; set; }
        /// <summary>
        /// The stub never raises DocumentLoaded or EmptyDocumentCreated, so handlers attached here
        /// never run.
        /// </summary>
        public event System.EventHandler DocumentLoaded;
        public event System.EventHandler EmptyDocumentCreated;
        public void ShowPivotTableMoreSortOptionsForm(DevExpress.XtraSpreadsheet.Forms.PivotTableMoreSortOptionsViewModel viewModel) {
        }
        public DevExpress.Garsator.Spreadsheet.Internal.SpreadsheetViewControl ViewControl { get; set; }
        public System.Collections.IEnumerable TableStylePopupGalleryGroups { get; set; }
        public System.Collections.IEnumerable PivotTableStylePopupGalleryGroups { get; set; }
        /// <summary>
        /// CreateCommand returns null for every command id.
        /// </summary>
        public DevExpress.XtraSpreadsheet.Commands.SpreadsheetCommand CreateCommand(DevExpress.XtraSpreadsheet.Commands.SpreadsheetCommandId commandId) { return default; }
        /// <summary>
        /// BeginInvoke drops the action without running or queuing it.
        /// </summary>
        public void BeginInvoke(System.Action action) {
        }
        public DevExpress.XtraSpreadsheet.SpreadsheetControlOptions Options { get; set; }
        public DevExpress.Spreadsheet.IWorkbook Document { get; set; }
        public bool IsInnerControlInitialized { get; set; }
        public void ShowNewEditConditionalFormattingRuleForm(DevExpress.XtraSpreadsheet.Forms.ConditionalFormattingRuleViewModelBase viewModel, System.EventHandler onClosed) {
        }
    }
}
