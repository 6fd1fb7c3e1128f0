// Stand-in for the scheduler's ResizeAppointmentOver event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class ResizeAppointmentOverEventArgs : RoutedEventArgs {
		public ResizeAppointmentOverEventArgs(object arg0, object arg1, object arg2, object arg3) { }
	}
}
