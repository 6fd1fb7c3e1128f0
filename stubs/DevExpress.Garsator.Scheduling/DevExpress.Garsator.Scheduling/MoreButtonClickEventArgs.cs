// Stand-in for the scheduler's MoreButtonClick event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class MoreButtonClickEventArgs : RoutedEventArgs {
		public MoreButtonClickEventArgs(object arg0, object arg1) { }
	}
}
