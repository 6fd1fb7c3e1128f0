/*
 * A Grid that collects those of its visual children that implement IScrollPanel into a
 * ScrollPanelAggregatorManager. It answers the IScrollPanel, IScrollPanelAggregator and
 * IItemsPerPixelScrollPanel members by forwarding to that manager, so the scroll infos, events and
 * offset conversion all come from the manager's collected panels. OnVisualChildrenChanged keeps
 * the manager's list current as children come and go, and each measure pass calls Refresh on the
 * manager before the Grid lays out its children. It also registers four attached boolean
 * properties, which other code can set on elements. Their defaults are false for IsScrollPanel and
 * InvertScroll, and true for AllowHScroll and AllowVScroll.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Mvvm.UI.Native;

namespace DevExpress.Garsator.Scheduling.Panels {
	public class ScrollPanelAggregator : System.Windows.Controls.Grid, IScrollPanelAggregator, IItemsPerPixelScrollPanel {
		/// <summary>
		/// The Get accessors below act as the lambdas that name each attached property at
		/// registration. The third argument of each call is its default value.
		/// </summary>
		static ScrollPanelAggregator() {
			DependencyPropertyRegistrator<ScrollPanelAggregator>.New()
				.RegisterAttached(x => GetIsScrollPanel(x), out IsScrollPanelProperty, false)
				.RegisterAttached(x => GetInvertScroll(x), out InvertScrollProperty, false)
				.RegisterAttached(x => GetAllowHScroll(x), out AllowHScrollProperty, true)
				.RegisterAttached(x => GetAllowVScroll(x), out AllowVScrollProperty, true);
		}
		public static readonly DependencyProperty IsScrollPanelProperty;
		public static readonly DependencyProperty InvertScrollProperty;
		public static readonly DependencyProperty AllowHScrollProperty;
		public static readonly DependencyProperty AllowVScrollProperty;
		/// <summary>
		/// Each pair of static accessors is the standard WPF form for an attached property, reading
		/// or writing the value on any DependencyObject.
		/// </summary>
		public static bool GetIsScrollPanel(DependencyObject obj) {
			return (bool)obj.GetValue(IsScrollPanelProperty);
		}
		public static void SetIsScrollPanel(DependencyObject obj, bool value) {
			obj.SetValue(IsScrollPanelProperty, value); ;
		}
		public static bool GetInvertScroll(DependencyObject obj) {
			return (bool)obj.GetValue(InvertScrollProperty);
		}
		public static void SetInvertScroll(DependencyObject obj, bool value) {
			obj.SetValue(InvertScrollProperty, value); ;
		}
		public static bool GetAllowHScroll(DependencyObject obj) {
			return (bool)obj.GetValue(AllowHScrollProperty);
		}
		public static void SetAllowHScroll(DependencyObject obj, bool value) {
			obj.SetValue(AllowHScrollProperty, value); ;
		}
		public static bool GetAllowVScroll(DependencyObject obj) {
			return (bool)obj.GetValue(AllowVScrollProperty);
		}
		public static void SetAllowVScroll(DependencyObject obj, bool value) {
			obj.SetValue(AllowVScrollProperty, value); ;
		}
		/// <summary>
		/// The manager is created once per panel and holds all of its state; every interface member
		/// below forwards to it.
		/// </summary>
		private ScrollPanelAggregatorManager aggregator;
		public ScrollPanelAggregator() {
			this.aggregator = new ScrollPanelAggregatorManager(false);
		}
		/// <summary>
		/// Converts a pixel offset into an items offset by handing it unchanged to the manager's
		/// own implementation.
		/// </summary>
		double IItemsPerPixelScrollPanel.GetItemsOffsetFromPxOffset(double px) {
			return ((IItemsPerPixelScrollPanel)aggregator).GetItemsOffsetFromPxOffset(px);
		}
		/// <summary>
		/// Only children that implement IScrollPanel are passed to the manager, and other children
		/// are ignored. When one call carries both a removed and an added visual, the removal is
		/// handled first.
		/// </summary>
		protected override void OnVisualChildrenChanged(DependencyObject visualAdded, DependencyObject visualRemoved) {
			base.OnVisualChildrenChanged(visualAdded, visualRemoved);
			if (visualRemoved is IScrollPanel deletedScrollPanel) {
				aggregator.RemoveScrollPanel(deletedScrollPanel);
			}
			if (visualAdded is IScrollPanel addedScrollPanel) {
				aggregator.AddScrollPanel(addedScrollPanel);
			}
		}
		/// <summary>
		/// Refresh runs on every measure pass, before the Grid measures its children.
		/// </summary>
		protected override Size MeasureOverride(Size availableSize) {
			aggregator.Refresh();
			return base.MeasureOverride(availableSize);
		}
		/// <summary>
		/// These members are implemented explicitly, so they can be reached only through an
		/// IScrollPanel reference. Each one reads the matching property of the manager.
		/// </summary>
		ScrollInfo IScrollPanel.PrivateHScrollInfo => ((IScrollPanel)aggregator).PrivateHScrollInfo;
		ScrollInfo IScrollPanel.PrivateVScrollInfo => ((IScrollPanel)aggregator).PrivateVScrollInfo;
		ScrollInfo IScrollPanel.HScrollInfo => ((IScrollPanel)aggregator).HScrollInfo;
		ScrollInfo IScrollPanel.VScrollInfo => ((IScrollPanel)aggregator).VScrollInfo;
		/// <summary>
		/// Handlers are added to and removed from the manager's event, so they are raised whenever
		/// the manager raises it.
		/// </summary>
		event System.EventHandler IScrollPanel.RequireInvalidateScrollViewer {
			add { ((IScrollPanel)aggregator).RequireInvalidateScrollViewer += value; }
			remove { ((IScrollPanel)aggregator).RequireInvalidateScrollViewer -= value; }
		}
		void IScrollPanel.InvalidateScrollViewer() {
			((IScrollPanel)aggregator).InvalidateScrollViewer();
		}
		/// <summary>
		/// Both values come straight from the manager, so they reflect the IScrollPanel children
		/// gathered in OnVisualChildrenChanged.
		/// </summary>
		IScrollPanel IScrollPanelAggregator.ScrollPanel => ((IScrollPanelAggregator)aggregator).ScrollPanel;
		IEnumerable<IScrollPanel> IScrollPanelAggregator.ScrollPanels => ((IScrollPanelAggregator)aggregator).ScrollPanels;
	}
}
