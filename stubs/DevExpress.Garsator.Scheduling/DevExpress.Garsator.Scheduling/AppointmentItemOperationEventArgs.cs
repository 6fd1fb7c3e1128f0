// Stand-in for the scheduler's AppointmentItemOperation event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class AppointmentItemOperationEventArgs : RoutedEventArgs {
	}
}
