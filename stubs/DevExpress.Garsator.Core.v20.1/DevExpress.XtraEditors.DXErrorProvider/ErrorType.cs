// Stand-in for the control suite's validation error type (absent framework).
namespace DevExpress.XtraEditors.DXErrorProvider {
    public enum ErrorType {
        Critical
    }
}
