// Stand-in for the scheduler's RecurrenceWindowShowing event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class RecurrenceWindowShowingEventArgs : RoutedEventArgs {
	}
}
