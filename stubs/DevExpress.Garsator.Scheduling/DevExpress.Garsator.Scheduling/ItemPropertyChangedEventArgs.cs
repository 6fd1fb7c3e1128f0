// Stand-in for the scheduler's ItemPropertyChanged event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class ItemPropertyChangedEventArgs : RoutedEventArgs {
	}
}
