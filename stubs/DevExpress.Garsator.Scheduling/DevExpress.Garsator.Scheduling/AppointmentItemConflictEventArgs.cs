// Stand-in for the scheduler's AppointmentItemConflict event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class AppointmentItemConflictEventArgs : RoutedEventArgs {
	}
}
