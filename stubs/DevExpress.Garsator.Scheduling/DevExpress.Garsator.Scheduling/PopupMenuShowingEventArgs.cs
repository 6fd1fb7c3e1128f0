// Stand-in for the scheduler's popup menu showing event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class PopupMenuShowingEventArgs : RoutedEventArgs {
		public PopupMenuShowingEventArgs(object arg0, object arg1) { }
		public bool Cancel { get; set; }
	}
}
