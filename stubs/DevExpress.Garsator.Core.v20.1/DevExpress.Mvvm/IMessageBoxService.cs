// Stand-in for the control suite's message box service contract (absent framework).
namespace DevExpress.Mvvm {
    public interface IMessageBoxService {
        MessageResult ShowMessage(string messageBoxText, string caption);
        MessageResult ShowMessage(string messageBoxText, string caption, MessageButton button);
        MessageResult ShowMessage(string messageBoxText, string caption, MessageButton button, MessageIcon icon);
        MessageResult ShowMessage(string messageBoxText, string caption, MessageButton button, MessageIcon icon, MessageResult defaultResult);
    }
}
