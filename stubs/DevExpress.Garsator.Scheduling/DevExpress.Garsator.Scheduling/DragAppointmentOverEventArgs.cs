// Stand-in for the scheduler's DragAppointmentOver event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class DragAppointmentOverEventArgs : RoutedEventArgs {
		public DragAppointmentOverEventArgs(object arg0, object arg1, object arg2, object arg3, object arg4, object arg5, object arg6) { }
		public DragDropEffects Effects { get; set; }
	}
}
