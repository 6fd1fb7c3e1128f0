// Stand-in for the scheduler's AppointmentRemoved event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class AppointmentRemovedEventArgs : RoutedEventArgs {
		public AppointmentRemovedEventArgs(object arg0) { }
	}
}
