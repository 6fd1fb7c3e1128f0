// Stand-in for the scheduler's AppointmentEditing event data (absent framework).
using System.Windows;
using System.Collections.Generic;

namespace DevExpress.Garsator.Scheduling {
	public class AppointmentEditingEventArgs : RoutedEventArgs {
		public AppointmentEditingEventArgs(object arg0, object arg1, object arg2) { }
		public bool Cancel { get; set; }
		public IList<AppointmentItem> CanceledEditAppointments { get; }
	}
}
