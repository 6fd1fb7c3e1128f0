// Stand-in for the scheduler's SchedulerPastingFromClipboard event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class SchedulerPastingFromClipboardEventArgs : RoutedEventArgs {
	}
}
