// Stand-in for the control suite's clipboard paste format (absent framework).
namespace DevExpress.XtraSpreadsheet {
    public enum ClipboardPasteFormat {
    }
}
