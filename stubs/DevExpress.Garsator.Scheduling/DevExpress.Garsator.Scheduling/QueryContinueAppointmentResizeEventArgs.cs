// Stand-in for the scheduler's QueryContinueAppointmentResize event data (absent framework).
using System.Windows;
using DevExpress.Garsator.Scheduling.Internal;

namespace DevExpress.Garsator.Scheduling {
	public class QueryContinueAppointmentResizeEventArgs : RoutedEventArgs {
		public QueryContinueAppointmentResizeEventArgs(object arg0, object arg1, object arg2, object arg3) { }
		public ResizeAction Action { get; set; }
	}
}
