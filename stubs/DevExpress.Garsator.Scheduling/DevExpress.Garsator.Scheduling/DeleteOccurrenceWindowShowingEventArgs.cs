// Stand-in for the scheduler's DeleteOccurrenceWindowShowing event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class DeleteOccurrenceWindowShowingEventArgs : RoutedEventArgs {
	}
}
