// Stand-in for the scheduler's TimeRulerWindowShowing event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class TimeRulerWindowShowingEventArgs : RoutedEventArgs {
	}
}
