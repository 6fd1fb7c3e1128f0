// Stand-in for the scheduler's AppointmentAdded event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class AppointmentAddedEventArgs : RoutedEventArgs {
		public AppointmentAddedEventArgs(object arg0) { }
	}
}
