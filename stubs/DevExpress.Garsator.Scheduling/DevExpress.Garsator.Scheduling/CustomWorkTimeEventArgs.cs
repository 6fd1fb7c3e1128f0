// Stand-in for the scheduler's CustomWorkTime event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class CustomWorkTimeEventArgs : RoutedEventArgs {
		public CustomWorkTimeEventArgs(object arg0, object arg1) { }
		public DevExpress.Mvvm.TimeSpanRange WorkTime { get; set; }
		public System.Collections.Generic.IEnumerable<DevExpress.Mvvm.TimeSpanRange> WorkTimes { get; set; }
	}
}
