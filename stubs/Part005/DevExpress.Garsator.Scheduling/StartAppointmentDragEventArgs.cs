// Stand-in for the scheduler's StartAppointmentDrag event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class StartAppointmentDragEventArgs : RoutedEventArgs {
		public StartAppointmentDragEventArgs(object arg0, object arg1) { }
	}
}
