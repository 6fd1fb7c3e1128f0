// Stand-in for the scheduler's scroll panel aggregation manager (absent framework).
using System;
using System.Collections.Generic;

namespace DevExpress.Garsator.Scheduling.Panels {
	public class ScrollPanelAggregatorManager : IScrollPanelAggregator, IItemsPerPixelScrollPanel {
		public ScrollPanelAggregatorManager(bool a) { }
		public void AddScrollPanel(IScrollPanel scrollPanel) { }
		public void RemoveScrollPanel(IScrollPanel scrollPanel) { }
		public void Refresh() { }
		public ScrollInfo HScrollInfo { get; }
		public ScrollInfo VScrollInfo { get; }
		public event EventHandler RequireInvalidateScrollViewer;
		public void SetParentScrollPanel(IScrollPanel parent) { }
		ScrollInfo IScrollPanel.PrivateHScrollInfo { get { return default; } }
		ScrollInfo IScrollPanel.PrivateVScrollInfo { get { return default; } }
		ScrollInfo IScrollPanel.HScrollInfo { get { return default; } }
		ScrollInfo IScrollPanel.VScrollInfo { get { return default; } }
		event EventHandler IScrollPanel.RequireInvalidateScrollViewer { add { } remove { } }
		void IScrollPanel.InvalidateScrollViewer() { }
		IScrollPanel IScrollPanelAggregator.ScrollPanel { get { return default; } }
		IEnumerable<IScrollPanel> IScrollPanelAggregator.ScrollPanels { get { return default; } }
		double IItemsPerPixelScrollPanel.GetItemsOffsetFromPxOffset(double px) { return default; }
	}
}
