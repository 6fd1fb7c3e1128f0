// Stand-in for the control suite's drag scroll service (absent framework).
using System;
using System.Windows;
namespace DevExpress.Garsator.Grid.Native {
	public class GridDragScrollService {
		public GridDragScrollService(DataViewBase view) { }
		public void Update(Func<FrameworkElement, Point> getPosition) { }
	}
}
