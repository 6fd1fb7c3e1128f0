// Stand-in for the control suite's message box button set (absent framework).
namespace DevExpress.Mvvm {
    public enum MessageButton {
        OK,
        OKCancel,
        YesNo,
    }
}
