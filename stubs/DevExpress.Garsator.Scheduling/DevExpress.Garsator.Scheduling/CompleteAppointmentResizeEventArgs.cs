// Stand-in for the scheduler's CompleteAppointmentResize event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class CompleteAppointmentResizeEventArgs : RoutedEventArgs {
		public CompleteAppointmentResizeEventArgs(object arg0) { }
	}
}
