// Stand-in for the control suite's bar popup base (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Bars {
	public class BarPopupBase {
		public UIElement PlacementTarget { get; set; }
	}
}
