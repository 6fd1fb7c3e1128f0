// Stand-in for the scheduler's GotoDateWindowShowing event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class GotoDateWindowShowingEventArgs : RoutedEventArgs {
	}
}
