/*
 * Lays children out in one row and hides those that don't fit the arranged width. Measure gives
 * each child unlimited space and reports the summed widths and tallest height, each capped by the
 * available size. Arrange places children left to right from zero when DirectionTrimming is
 * RightToLeft, otherwise right to left from the right edge; once one child doesn't fit, it and
 * every later child get a zero size.
 */
namespace DevExpress.Garsator.Grid {
	using System;
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;

	public class TrimmingPanel : Panel {
		public static readonly DependencyProperty DirectionTrimmingProperty;
		static TrimmingPanel() {
			Type type = typeof(TrimmingPanel);
			DirectionTrimmingProperty = DependencyProperty.Register("DirectionTrimming", typeof(FlowDirection), type,
				new PropertyMetadata(FlowDirection.RightToLeft, (d, e) => ((TrimmingPanel)d).InvalidateArrange()));
		}
		public FlowDirection DirectionTrimming {
			get { return (FlowDirection)GetValue(DirectionTrimmingProperty); }
			set { SetValue(DirectionTrimmingProperty, value); }
		}
		double ArrangeItem(Size finalSize, UIElement item, bool reverse, int idx, ref double x, ref bool isVisibleItem) {
			double delta = 0;
			// Rounding to three decimals keeps tiny floating-point excess from trimming an item
			// that fits; e.g. x 99.9999 plus width 0.0001 against width 100 rounds to 100 and
			// fits.
			if(isVisibleItem)
				isVisibleItem = reverse ? Math.Round(x - item.DesiredSize.Width, 3) >= 0 : Math.Round(x + item.DesiredSize.Width, 3) <= Math.Round(finalSize.Width, 3);
			if(isVisibleItem) {
				delta = item.DesiredSize.Width;
				if(reverse) {
					x -= item.DesiredSize.Width;
					item.Arrange(new Rect(new Point(x, 0), item.DesiredSize));
				}
				else {
					item.Arrange(new Rect(new Point(x, 0), item.DesiredSize));
					x += item.DesiredSize.Width;
				}
			}
			else
				item.Arrange(new Rect(new Point(x, 0), new Size(0, 0)));
			return delta;
		}
		protected override Size ArrangeOverride(Size finalSize) {
			bool isVisibleItem = true;
			double visibleItemsWidth = 0;
			if(DirectionTrimming == FlowDirection.RightToLeft) {
				double x = 0;
				for(int i = 0; i < InternalChildren.Count; i++)
					visibleItemsWidth += ArrangeItem(finalSize, InternalChildren[i], false, i, ref x, ref isVisibleItem);
			}
			else {
				double x = finalSize.Width;
				for(int i = InternalChildren.Count - 1; i >= 0; i--)
					visibleItemsWidth += ArrangeItem(finalSize, InternalChildren[i], true, i, ref x, ref isVisibleItem);
			}
			return finalSize; 
		}
		protected override Size MeasureOverride(Size availableSize) {
			double elementsWidth = 0;
			double elementsHeight = 0;
			Size size = new Size(Double.PositiveInfinity, Double.PositiveInfinity);
			foreach(UIElement element in InternalChildren) {
				element.Measure(size);
				elementsHeight = Math.Max(elementsHeight, element.DesiredSize.Height);
				elementsWidth += element.DesiredSize.Width;
			}
			return new Size(Math.Min(elementsWidth, availableSize.Width), Math.Min(elementsHeight, availableSize.Height));
		}
	}
}
