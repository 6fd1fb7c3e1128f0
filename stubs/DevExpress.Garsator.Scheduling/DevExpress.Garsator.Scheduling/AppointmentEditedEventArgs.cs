// Stand-in for the scheduler's AppointmentEdited event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class AppointmentEditedEventArgs : RoutedEventArgs {
		public AppointmentEditedEventArgs(object arg0) { }
	}
}
