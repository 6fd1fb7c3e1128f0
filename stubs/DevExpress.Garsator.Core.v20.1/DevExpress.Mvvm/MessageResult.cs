// Stand-in for the control suite's message box result (absent framework).
namespace DevExpress.Mvvm {
    public enum MessageResult {
        Cancel,
        None,
        OK,
        Yes,
    }
}
