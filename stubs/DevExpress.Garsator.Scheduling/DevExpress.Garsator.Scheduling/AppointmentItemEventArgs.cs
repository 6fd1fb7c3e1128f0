// Stand-in for the scheduler's AppointmentItem event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class AppointmentItemEventArgs : RoutedEventArgs {
	}
}
