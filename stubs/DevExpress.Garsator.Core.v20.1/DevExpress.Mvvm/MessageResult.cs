// Stand-in for the control suite's message result enumeration (absent framework).
namespace DevExpress.Mvvm {
    public enum MessageResult {
        Cancel,
        None,
        OK,
        Yes,
    }
}
