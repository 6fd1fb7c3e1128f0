// Stand-in for the scheduler's AppointmentWindowShowing event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class AppointmentWindowShowingEventArgs : RoutedEventArgs {
	}
}
