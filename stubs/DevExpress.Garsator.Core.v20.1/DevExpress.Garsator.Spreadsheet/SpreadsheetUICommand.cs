// Stand-in for the control suite's spreadsheet UI command (absent framework).
namespace DevExpress.Garsator.Spreadsheet {
    public class SpreadsheetUICommand : System.Windows.Input.ICommand {
        /// <summary>
        /// Each of the eleven static command properties returns null in this stub.
        /// </summary>
        public static SpreadsheetUICommand FormatNumberGeneral { get { return default; } }
        public static SpreadsheetUICommand FormatNumberDecimal { get { return default; } }
        public static SpreadsheetUICommand FormatNumberAccountingCurrency { get { return default; } }
        public static SpreadsheetUICommand FormatNumberAccountingRegular { get { return default; } }
        public static SpreadsheetUICommand FormatNumberShortDate { get { return default; } }
        public static SpreadsheetUICommand FormatNumberLongDate { get { return default; } }
        public static SpreadsheetUICommand FormatNumberTime { get { return default; } }
        public static SpreadsheetUICommand FormatNumberPercentage { get { return default; } }
        public static SpreadsheetUICommand FormatNumberFraction { get { return default; } }
        public static SpreadsheetUICommand FormatNumberScientific { get { return default; } }
        public static SpreadsheetUICommand FormatNumberText { get { return default; } }
        public DevExpress.XtraSpreadsheet.Commands.SpreadsheetCommandId CommandId { get; set; }
        public event System.EventHandler CanExecuteChanged;
        /// <summary>
        /// CanExecute is always false, Execute and ExecuteCommand do nothing, and CanExecuteChanged
        /// is never raised.
        /// </summary>
        public bool CanExecute(object parameter) { return default; }
        public void Execute(object parameter) {
        }
        public void ExecuteCommand(SpreadsheetControl control, DevExpress.XtraSpreadsheet.Commands.SpreadsheetCommandId commandId, object parameter) {
        }
    }
}
