// Stand-in for the scheduler's AppointmentItemResize event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class AppointmentItemResizeEventArgs : RoutedEventArgs {
		public AppointmentItemResizeEventArgs(object arg0, object arg1, object arg2, object arg3, object arg4) { }
		public bool Allow { get; set; }
	}
}
