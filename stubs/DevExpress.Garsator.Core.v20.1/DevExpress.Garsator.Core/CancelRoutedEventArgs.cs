// Stand-in for the control suite's cancel routed event args (absent framework).
namespace DevExpress.Garsator.Core {
	public class CancelRoutedEventArgs : System.EventArgs {
	}
}
