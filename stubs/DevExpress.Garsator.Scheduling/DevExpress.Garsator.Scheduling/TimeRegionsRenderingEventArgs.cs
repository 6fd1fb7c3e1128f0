// Stand-in for the scheduler's TimeRegionsRendering event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class TimeRegionsRenderingEventArgs : RoutedEventArgs {
		public TimeRegionsRenderingEventArgs(object arg0, object arg1, object arg2) { }
		public bool Cancel { get; set; }
	}
}
