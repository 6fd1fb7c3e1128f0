// Stand-in for the control suite's delayed-rendering clipboard (absent framework).
namespace DevExpress.XtraSpreadsheet.Internal {
    public class SpreadsheetClipboardWithDelayedRendering {
        public SpreadsheetClipboardWithDelayedRendering(System.IntPtr windowHandle, DevExpress.XtraSpreadsheet.Model.ICopiedRangeDataForClipboard copiedRangeData) {
        }
        public void LeaveCopiedDataInClipboard() {
        }
        public bool IsClipboardMessage(int msg) { return default; }
        public void HandleWndProc(int msg, SpreadsheetClipboardProviderMessage message) {
        }
    }
}
