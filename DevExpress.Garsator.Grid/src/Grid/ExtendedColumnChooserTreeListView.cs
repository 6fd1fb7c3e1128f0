/*
 * Provides the tree-list view used inside the extended column chooser, holding a reference to a
 * data control in OriginalDataControl. It builds chooser rows, refreshes their bottom lines on
 * request, creates header drag elements and expands the node of a target band.
 * StartUpdateScrollPosition starts a 100 ms timer whose ticks read the mouse position and pass it
 * to a scroll service, until the pointer leaves the scroll area or EndUpdateScrollPosition is
 * called.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Input;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Grid.Native;
using DevExpress.Garsator.Grid.TreeList;
using System;
using DevExpress.Garsator.Core.DragDrop.Native;
using System.Windows.Threading;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Grid.TreeList.Native;

namespace DevExpress.Garsator.Grid {
	[
		DXToolboxBrowsable(false),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false)
	]
	public class ExtendedColumnChooserTreeListView : TreeListView, IExtendedColumnChooserView {
		public static readonly DependencyProperty OriginalDataControlProperty;
		static ExtendedColumnChooserTreeListView() {
			OriginalDataControlProperty = DependencyProperty.Register("OriginalDataControl", typeof(DataControlBase), typeof(ExtendedColumnChooserTreeListView), new PropertyMetadata(null));
		}
		public DataControlBase OriginalDataControl {
			get { return (DataControlBase)GetValue(OriginalDataControlProperty); }
			set { SetValue(OriginalDataControlProperty, value); }
		}
		internal override FrameworkElement CreateRowElement(RowData rowData) {
			// The behavior chooses between the chooser row control and a plain GridRow according
			// to UseLightweightTemplates.Row.
			return TreeListViewBehavior.CreateElement(
				() => new ExtendedColumnChooserRowControl(rowData),
				() => new GridRow(),
				UseLightweightTemplates.Row);
		}
		public void UpdateRowsFixedState() {
			Native.GridRowsEnumerator rows = CreateVisibleRowsEnumerator();
			// Only visible rows that are chooser row controls are refreshed; other row types are
			// skipped.
			while(rows.MoveNext()) {
				ExtendedColumnChooserRowControl row = rows.CurrentRow as ExtendedColumnChooserRowControl;
				if(row != null) row.UpdateBottomLine();
			}
		}
		GridDragScrollService scrollService;
		GridDragScrollService ScrollService {
			get {
				if (scrollService == null)
					scrollService = new GridDragScrollService(this);
				return scrollService;
			}
		}
		DispatcherTimer updateTimer;
		DispatcherTimer UpdateTimer {
			get {
				if (updateTimer == null) {
					// Created on first use with a 100 ms interval; IsInScrollingMode reports
					// whether it is running.
					updateTimer = new DispatcherTimer() { Interval = TimeSpan.FromMilliseconds(100) };
					updateTimer.Tick += UpdateTimer_Tick;
				}
				return updateTimer;
			}
		}
		public bool IsInScrollingMode { get { return UpdateTimer.IsEnabled; } }
		void UpdateTimer_Tick(object sender, EventArgs e) {
			UpdateScrollPosition();
		}
		public void StartUpdateScrollPosition() {
			// Start and end are both no-ops when the timer is already in the requested state.
			if (UpdateTimer.IsEnabled) return;
			UpdateTimer.Start();
		}
		public void EndUpdateScrollPosition() {
			if (!UpdateTimer.IsEnabled) return;
			UpdateTimer.Stop();
		}
		void UpdateScrollPosition(Point point) {
			// When the point fails the bounds check against ScrollContentPresenter with a
			// Thickness of 20, the timer stops, so scrolling ends once the pointer leaves even
			// without a call to EndUpdateScrollPosition.
			if (!LayoutHelper.IsPointInsideElementBounds(point, ScrollContentPresenter, new Thickness(20))) {
				EndUpdateScrollPosition();
				return;
			}
			// The scroll service gets a callback that returns this fixed point for any element
			// passed to it.
			ScrollService.Update((el) => point);
		}
		void UpdateScrollPosition() {
			UpdateScrollPosition(Mouse.GetPosition(ScrollContentPresenter));
		}
		protected internal override IDragElement CreateDragElement(BaseGridHeader columnHeader, Point offset) {
			return new ExtendedColumnChooserHeaderDragElement(columnHeader, offset);
		}
		public void UpdateNodeExpandState(BandBase targetBand, BaseColumn source) {
			// Finds the node whose Source cell holds the band and expands it with all its
			// descendants; when there is no match, nothing happens.
			TreeListNode node = GetNodeByCellValue("Source", targetBand);
			if (node != null) node.ExpandAll();
		}
		IDragElement IExtendedColumnChooserView.CreateDragElement(BaseGridHeader columnHeader, Point offset) => CreateDragElement(columnHeader, offset);
	}
}
