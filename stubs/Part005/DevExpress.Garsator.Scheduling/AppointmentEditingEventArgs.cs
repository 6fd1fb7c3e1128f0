// Stand-in for the scheduler's AppointmentEditing event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class AppointmentEditingEventArgs : RoutedEventArgs {
		public AppointmentEditingEventArgs(object arg0, object arg1, object arg2) { }
	}
}
