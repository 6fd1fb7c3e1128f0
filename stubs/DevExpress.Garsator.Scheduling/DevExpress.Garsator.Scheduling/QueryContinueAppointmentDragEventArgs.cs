// Stand-in for the scheduler's QueryContinueAppointmentDrag event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class QueryContinueAppointmentDragEventArgs : RoutedEventArgs {
		public QueryContinueAppointmentDragEventArgs(object arg0, object arg1, object arg2, object arg3) { }
		public DragAction Action { get; set; }
	}
}
