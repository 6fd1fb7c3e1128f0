// Stand-in for the scheduler's AppointmentRestoring event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class AppointmentRestoringEventArgs : RoutedEventArgs {
		public AppointmentRestoringEventArgs(object arg0, object arg1) { }
	}
}
