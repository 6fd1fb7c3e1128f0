// Stand-in for the scheduler's EditOccurrenceWindowShowing event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class EditOccurrenceWindowShowingEventArgs : RoutedEventArgs {
	}
}
