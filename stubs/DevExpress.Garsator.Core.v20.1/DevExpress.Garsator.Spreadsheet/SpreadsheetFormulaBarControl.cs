// Stand-in for the control suite's formula bar control (absent framework).
namespace DevExpress.Garsator.Spreadsheet {
    public class SpreadsheetFormulaBarControl : System.Windows.Controls.Control, DevExpress.XtraSpreadsheet.Internal.IFormulaBarControl {
        public DevExpress.XtraSpreadsheet.Internal.ICellInplaceEditor InplaceEditor { get; set; }
        /// <summary>
        /// Both methods ignore their handlers, so nothing is attached or detached.
        /// </summary>
        public void SubscribeFunctionArgumentsControlEvents(System.Windows.RoutedEventHandler okClick, System.Windows.RoutedEventHandler cancelClick, System.Windows.Input.KeyEventHandler editorKeyDown) {
        }
        public void UnSubscribeFunctionArgumentsControlEvents(System.Windows.RoutedEventHandler okClick, System.Windows.RoutedEventHandler cancelClick, System.Windows.Input.KeyEventHandler editorKeyDown) {
        }
    }
}
