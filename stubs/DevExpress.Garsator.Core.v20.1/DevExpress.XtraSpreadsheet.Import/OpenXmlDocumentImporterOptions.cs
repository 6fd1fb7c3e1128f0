// Stand-in for the control suite's document importer options (absent framework).
namespace DevExpress.XtraSpreadsheet.Import {
    public class OpenXmlDocumentImporterOptions : DevExpress.XtraSpreadsheet.SpreadsheetNotificationOptions {
        public string EncryptionPassword { get; set; }
        public CalculationModeOverride OverrideCalculationMode { get; set; }
    }
}
