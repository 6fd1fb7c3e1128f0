// Stand-in for the scheduler's AppointmentRestored event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class AppointmentRestoredEventArgs : RoutedEventArgs {
		public AppointmentRestoredEventArgs(object arg0) { }
	}
}
