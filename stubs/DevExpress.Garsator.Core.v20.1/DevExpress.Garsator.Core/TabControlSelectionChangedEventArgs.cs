// Stand-in for the control suite's tab control selection change arguments (absent framework).
using System;
namespace DevExpress.Garsator.Core {
	public class TabControlSelectionChangedEventArgs : System.Windows.RoutedEventArgs {
		public object OldSelectedItem { get; }
		public int NewSelectedIndex { get; }
	}
}
