// Stand-in for the scheduler's DropAppointment event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class DropAppointmentEventArgs : RoutedEventArgs {
		public DropAppointmentEventArgs(object arg0, object arg1, object arg2, object arg3, object arg4, object arg5, object arg6) { }
		public bool Cancel { get; set; }
		public DragDropEffects Effects { get; set; }
	}
}
