// Stand-in for the scheduler's AppointmentAdding event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class AppointmentAddingEventArgs : RoutedEventArgs {
		public AppointmentAddingEventArgs(object arg0, object arg1) { }
	}
}
