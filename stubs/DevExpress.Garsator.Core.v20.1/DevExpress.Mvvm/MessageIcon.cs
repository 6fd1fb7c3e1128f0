// Stand-in for the control suite's message box icon (absent framework).
namespace DevExpress.Mvvm {
    public enum MessageIcon {
        Error,
        Information,
        None,
        Question,
        Warning,
    }
}
