// Stand-in for the scheduler's AppointmentRemoving event data (absent framework).
using System.Windows;
using System.Collections.Generic;

namespace DevExpress.Garsator.Scheduling {
	public class AppointmentRemovingEventArgs : RoutedEventArgs {
		public AppointmentRemovingEventArgs(object arg0) { }
		public bool Cancel { get; set; }
		public IList<AppointmentItem> Appointments { get; }
		public IList<AppointmentItem> CanceledAppointments { get; }
	}
}
