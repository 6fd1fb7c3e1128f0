// Stand-in for the scheduler's CustomAppointmentBackground event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class CustomAppointmentBackgroundEventArgs : RoutedEventArgs {
		public CustomAppointmentBackgroundEventArgs(object arg0, object arg1) { }
		public System.Windows.Media.Brush Background { get; set; }
	}
}
