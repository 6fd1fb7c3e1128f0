// Stand-in for the scheduler's time region filtering event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class FilterTimeRegionEventArgs : RoutedEventArgs {
		public FilterTimeRegionEventArgs(object arg0, object arg1, object arg2) { }
		public bool Visible { get; set; }
	}
}
