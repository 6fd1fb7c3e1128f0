// Stand-in for the scheduler's CommitAppointmentResize event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class CommitAppointmentResizeEventArgs : RoutedEventArgs {
		public CommitAppointmentResizeEventArgs(object arg0, object arg1, object arg2, object arg3) { }
		public bool Cancel { get; set; }
	}
}
