/*
 * Arranges a row's children side by side. The row data comes from DataContext, and the view comes
 * from that row data. When either is missing, extended mode is off and the base measure and
 * arrange run. In extended mode the reported width is zero unless the row is standalone or in a
 * fixed area. Separately, when bands exist and a visible column has a band separator, the clip is
 * widened.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using DevExpress.Garsator.Core;
namespace DevExpress.Garsator.Grid {
	public class OrdinaryStackVisibleIndexPanel : StackVisibleIndexPanel {
		protected RowData RowData { get { return DataContext as RowData; } }
		protected DataViewBase View { get { return RowData?.View; } }
		protected bool ExtendRowMarginControlHeight { get { return View != null ? View.ExtendRowMarginControlHeight : false; } }
		protected override Size ArrangeSortedChildrenOverride(Size finalSize, IList<UIElement> sortedChildren) {
			if(ExtendRowMarginControlHeight)
				return ArrangeSortedChildrenWithRowMarginControl(finalSize, sortedChildren);
			return base.ArrangeSortedChildrenOverride(finalSize, sortedChildren);
		}
		double LastHeightTopFixedRow() {
			TableView tableView = View is TableView ? ((TableView)View) : null;
			// Returns zero unless a table view with fixed rows is showing the last fixed row.
			if(tableView == null || !tableView.HasFixedRows || (RowData == null) || !RowData.IsLastFixedRow)
				return 0;
			return tableView.FixedLineHeight;
		}
		protected override System.Windows.Media.Geometry GetLayoutClip(Size layoutSlotSize) {
			if ((View != null) && View.VisibleColumnsCore != null && View.DataControl != null && View.DataControl.BandsCore.Count > 0) {
				foreach (ColumnBase col in View.VisibleColumnsCore) {
					if (col.ActualBandRightSeparatorWidthCore > 0d || col.ActualBandLeftSeparatorWidthCore > 0d) {
						double x = 0d;
						double y = 0d;
						double width = double.PositiveInfinity;
						Size size = DesiredSize;
						// Infinite width leaves horizontal content unclipped. The height is the
						// desired height plus one plus the fixed line height; for example, 24 and
						// 2 give 27.
						return new RectangleGeometry(new Rect(x, y, width, size.Height + 1 + LastHeightTopFixedRow()));
					}
				}
			}
			return base.GetLayoutClip(layoutSlotSize);
		}
		protected virtual Size ArrangeSortedChildrenWithRowMarginControl(Size finalSize, IList<UIElement> sortedChildren) {
			double right = 0d;
			foreach (var child in sortedChildren) {
				// Children are placed left to right at their desired widths and fill the full
				// height. A row margin control gets one extra unit of height.
				Rect bounds = new Rect(right, 0d, child.DesiredSize.Width, finalSize.Height);
				if (child is IRowMarginControl)
					bounds.Height += 1;
				child.Arrange(bounds);
				right = right + bounds.Width;
			}
			return finalSize;
		}
		protected override Size MeasureSortedChildrenOverride(Size availableSize, IList<UIElement> sortedChildren) {
			Size size = base.MeasureSortedChildrenOverride(availableSize, sortedChildren);
			if (!ExtendRowMarginControlHeight || RowData is StandaloneRowData || TableViewProperties.GetFixedAreaStyle(this) != FixedStyle.None)
				return size;
			// Only the height is kept, so the row reports no width of its own.
			return new Size(0, size.Height);
		}
	}
}
