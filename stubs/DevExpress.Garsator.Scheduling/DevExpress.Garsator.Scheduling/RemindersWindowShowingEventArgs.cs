// Stand-in for the scheduler's RemindersWindowShowing event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class RemindersWindowShowingEventArgs : RoutedEventArgs {
	}
}
