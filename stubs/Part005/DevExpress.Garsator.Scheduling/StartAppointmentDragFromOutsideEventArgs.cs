// Stand-in for the scheduler's StartAppointmentDragFromOutside event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class StartAppointmentDragFromOutsideEventArgs : RoutedEventArgs {
		public StartAppointmentDragFromOutsideEventArgs(object arg0, object arg1, object arg2, object arg3) { }
	}
}
