// Stand-in for the scheduler's AppointmentRestoring event data (absent framework).
using System.Windows;
using System.Collections.Generic;

namespace DevExpress.Garsator.Scheduling {
	/// <summary>
	/// Both constructor arguments are ignored here, and all three lists always return null, unlike
	/// the scheduler, which fills Appointments with the appointments being restored.
	/// </summary>
	public class AppointmentRestoringEventArgs : RoutedEventArgs {
		public AppointmentRestoringEventArgs(object arg0, object arg1) { }
		public bool Cancel { get; set; }
		public IList<AppointmentItem> Appointments { get; }
		public IList<AppointmentItem> CanceledAppointments { get; }
		public IList<IList<AppointmentItem>> ConflictedAppointments { get; }
	}
}
