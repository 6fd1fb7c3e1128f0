// Stand-in for the scheduler's CustomAllowPastingFromClipboard event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class CustomAllowPastingFromClipboardEventArgs : RoutedEventArgs {
	}
}
