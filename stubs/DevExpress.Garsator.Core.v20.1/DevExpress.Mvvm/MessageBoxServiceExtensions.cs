// Stand-in for the control suite's message box service helpers (absent framework).
using System.Windows;
namespace DevExpress.Mvvm {
	public static class MessageBoxServiceExtensions {
		public static MessageBoxResult Show(this IMessageBoxService service, string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon) { return default; }
	}
}
