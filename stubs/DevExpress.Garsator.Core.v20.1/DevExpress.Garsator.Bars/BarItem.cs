// Stand-in for the control suite's bar item (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Bars {
	public class BarItem : DependencyObject {
		public bool IsVisible { get; set; }
	}
}
