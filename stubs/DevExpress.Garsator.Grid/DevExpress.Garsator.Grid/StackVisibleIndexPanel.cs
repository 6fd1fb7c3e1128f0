// Stand-in for the control suite's visible-index stack panel (absent framework).
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
namespace DevExpress.Garsator.Grid {
	public class StackVisibleIndexPanel : Panel {
		protected virtual Size ArrangeSortedChildrenOverride(Size finalSize, IList<UIElement> sortedChildren) { return default; }
		protected virtual Size MeasureSortedChildrenOverride(Size availableSize, IList<UIElement> sortedChildren) { return default; }
	}
}
