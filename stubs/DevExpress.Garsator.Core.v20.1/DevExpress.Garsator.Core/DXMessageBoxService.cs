// Stand-in for the control suite's message box service (absent framework).
using DevExpress.Mvvm;
namespace DevExpress.Garsator.Core {
	/// <summary>
	/// Every overload shows nothing here and returns the enum's zero value.
	/// </summary>
	public class DXMessageBoxService : IMessageBoxService {
		public MessageResult ShowMessage(string messageBoxText, string caption) { return default; }
		public MessageResult ShowMessage(string messageBoxText, string caption, MessageButton button) { return default; }
		public MessageResult ShowMessage(string messageBoxText, string caption, MessageButton button, MessageIcon icon) { return default; }
		public MessageResult ShowMessage(string messageBoxText, string caption, MessageButton button, MessageIcon icon, MessageResult defaultResult) { return default; }
	}
}
