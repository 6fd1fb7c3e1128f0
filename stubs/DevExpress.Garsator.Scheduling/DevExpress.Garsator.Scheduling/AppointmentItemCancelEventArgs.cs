// Stand-in for the scheduler's AppointmentItemCancel event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class AppointmentItemCancelEventArgs : RoutedEventArgs {
		public AppointmentItemCancelEventArgs(object arg0) { }
		public bool Cancel { get; set; }
	}
}
