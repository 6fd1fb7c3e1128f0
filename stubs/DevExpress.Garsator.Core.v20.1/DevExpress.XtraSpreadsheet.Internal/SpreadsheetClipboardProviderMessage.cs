// Stand-in for the control suite's clipboard provider window message (absent framework).
namespace DevExpress.XtraSpreadsheet.Internal {
    public enum SpreadsheetClipboardProviderMessage {
    }
}
