// Stand-in for the control suite's layout control (absent framework).
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.LayoutControl {
	/// <summary>
	/// Lays out no children, unlike the library.
	/// </summary>
	public class LayoutControl : Panel {
		public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register("Orientation", typeof(Orientation), typeof(LayoutControl));
		public Orientation Orientation {
			get { return (Orientation)GetValue(OrientationProperty); }
			set { SetValue(OrientationProperty, value); }
		}
	}
}
