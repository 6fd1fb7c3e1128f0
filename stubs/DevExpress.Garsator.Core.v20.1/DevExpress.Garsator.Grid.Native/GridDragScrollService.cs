// Stand-in for the control suite's drag scroll service (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Grid.Native {
	public class GridDragScrollService {
		public GridDragScrollService(DataViewBase view) { }
		public void Update(Func<FrameworkElement, Point> getPosition) { }
	}
}
