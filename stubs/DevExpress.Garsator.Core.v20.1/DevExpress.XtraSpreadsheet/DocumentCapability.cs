// Stand-in for the control suite's document capability setting (absent framework).
namespace DevExpress.XtraSpreadsheet {
    public enum DocumentCapability {
        Default
    }
}
