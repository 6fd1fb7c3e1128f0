// Stand-in for the scheduler's AppointmentRemoving event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class AppointmentRemovingEventArgs : RoutedEventArgs {
		public AppointmentRemovingEventArgs(object arg0) { }
	}
}
