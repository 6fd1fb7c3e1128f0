/*
 * Two band panels: one maps header elements to columns and turns off header merging; once the view
 * has a data control, each measure pass subscribes to layout notifications, which trigger a
 * re-measure. The other computes merged-cell offset and height only for single-row bands.
 */
using DevExpress.Garsator.Core.Native;
using System;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Grid {
	public class BandsNoneDropPanel : BandsColumnHeadersPanel, ILayoutNotificationHelperOwner {
		readonly LayoutNotificationHelper notificationHelper;
		public BandsNoneDropPanel() {
			this.notificationHelper = new LayoutNotificationHelper(this);
		}
		protected override Size MeasureOverride(Size availableSize) {
			// Subscription waits for a data control because that control is the notification
			// source.
			if (View.DataControl != null)
				this.notificationHelper.Subscribe();
			return base.MeasureOverride(availableSize);
		}
		protected internal override ColumnBase GetColumn(FrameworkElement element) {
			// Row margin controls map to no column.
			if (element is IRowMarginControl)
				return null;
			return ((GridColumnData)((ContentPresenter)element).Content).ColumnCore;
		}
		protected override bool AllowHeaderMerge { get { return false; } }
		DependencyObject ILayoutNotificationHelperOwner.NotificationManager { get { return View.DataControl; } }
		void ILayoutNotificationHelperOwner.InvalidateMeasure() {
			InvalidateMeasure();
		}
	}
	public class BandsCellMergingPanel : BandsCellsPanel {
		protected override Tuple<double, double> GetMergeCellOffsetAndHeight(LightweightCellEditor cell, Size finalSize) {
			// Multi-row bands return null, so no merged offset or height is computed.
			if (cell.Column.ParentBand.ActualRows.Count > 1)
				return null;
			return View.GetOffsetAndHeightMergeCell(cell, RowData, finalSize.Height);
		}
	}
}
