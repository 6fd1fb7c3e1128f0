// Stand-in for the scheduler's FilterAppointment event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class FilterAppointmentEventArgs : RoutedEventArgs {
		public FilterAppointmentEventArgs(object arg0, object arg1, object arg2) { }
		public bool Visible { get; set; }
	}
}
