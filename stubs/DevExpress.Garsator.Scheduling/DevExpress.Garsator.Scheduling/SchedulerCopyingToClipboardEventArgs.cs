// Stand-in for the scheduler's SchedulerCopyingToClipboard event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class SchedulerCopyingToClipboardEventArgs : RoutedEventArgs {
	}
}
