// Stand-in for the control suite's selection display mode (absent framework).
namespace DevExpress.XtraSpreadsheet {
    public enum ShowSelectionMode {
        Always
    }
}
