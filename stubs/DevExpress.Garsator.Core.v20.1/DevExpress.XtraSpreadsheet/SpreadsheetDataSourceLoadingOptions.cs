// Stand-in for the control suite's spreadsheet engine options (absent framework).
namespace DevExpress.XtraSpreadsheet {
    public class SpreadsheetDataSourceLoadingOptions : SpreadsheetNotificationOptions {
        public SpreadsheetCustomAssemblyBehavior CustomAssemblyBehavior { get; set; }
    }
}
