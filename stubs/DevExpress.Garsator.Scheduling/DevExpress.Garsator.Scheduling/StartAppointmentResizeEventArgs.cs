// Stand-in for the scheduler's StartAppointmentResize event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class StartAppointmentResizeEventArgs : RoutedEventArgs {
		public StartAppointmentResizeEventArgs(object arg0, object arg1, object arg2) { }
		public bool Cancel { get; set; }
	}
}
