// Stand-in for the control suite's document importer options (absent framework).
namespace DevExpress.XtraSpreadsheet.Import {
    public class XlsDocumentImporterOptions : DevExpress.XtraSpreadsheet.SpreadsheetNotificationOptions {
        public CalculationModeOverride OverrideCalculationMode { get; set; }
        public string Password { get; set; }
        public bool ValidateFormula { get; set; }
    }
}
