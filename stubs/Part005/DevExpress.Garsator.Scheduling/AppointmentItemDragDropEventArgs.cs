// Stand-in for the scheduler's AppointmentItemDragDrop event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class AppointmentItemDragDropEventArgs : RoutedEventArgs {
		public AppointmentItemDragDropEventArgs(object arg0, object arg1, object arg2, object arg3, object arg4) { }
	}
}
