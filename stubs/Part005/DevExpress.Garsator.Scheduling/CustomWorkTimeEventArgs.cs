// Stand-in for the scheduler's CustomWorkTime event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class CustomWorkTimeEventArgs : RoutedEventArgs {
		public CustomWorkTimeEventArgs(object arg0, object arg1) { }
	}
}
