// Stand-in for the scheduler's ItemsCollectionChanged event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class ItemsCollectionChangedEventArgs : RoutedEventArgs {
	}
}
