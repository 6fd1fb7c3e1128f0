/*
 * Controls a pan-and-zoom layout panel: ShowPanel drives its visibility, a close request from the
 * dock manager turns into hiding, and a floating panel is placed relative to the diagram panel
 * each time it loads. The dock manager is found from the panel's position in the layout. The
 * closing handler is therefore added on Loaded and removed on Unloaded, not at attach.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Diagram.Core;
using DevExpress.Garsator.Diagram.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Diagram;
using DevExpress.Garsator.Docking;
using DevExpress.Garsator.Docking.Base;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Editors;
using DevExpress.Utils;
using DevExpress.Garsator.Editors.Settings;
using DevExpress.Printing.Core;
using DevExpress.Garsator.Printing;
using DevExpress.Garsator.Ribbon;
using DevExpress.Garsator.PropertyGrid;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Mvvm.UI.Interactivity.Internal;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Diagram.Core.Native;

namespace DevExpress.Garsator.Diagram.Native {
	public class PanAndZoomPanelBehavior : Behavior<LayoutPanel> {
		public static readonly DependencyProperty ShowPanelProperty;
		public static readonly DependencyProperty BottomRightStartupOffsetProperty;
		public static readonly DependencyProperty DiagramPanelProperty;
		public PanAndZoomPanelBehavior() : base() {
			InteractionHelper.SetBehaviorInDesignMode(this, InteractionBehaviorInDesignMode.AsWell);
		}
		static PanAndZoomPanelBehavior() {
			var registrator = DependencyPropertyRegistrator<PanAndZoomPanelBehavior>.New()
				.Register(owner => owner.ShowPanel, out ShowPanelProperty, false, (d, e) => d.OnShowPanelChanged())
				.Register(owner => owner.BottomRightStartupOffset, out BottomRightStartupOffsetProperty, 0d)
				.Register(owner => owner.DiagramPanel, out DiagramPanelProperty, (LayoutPanel)null);
		}
		protected override void OnAttached() {
			base.OnAttached();
			AssociatedObject.Loaded += OnPanelLoaded;
			AssociatedObject.Unloaded += OnPanelUnloaded;
			// Applies the current ShowPanel value now, because a callback that ran before attach
			// found no panel and Do skipped it.
			OnShowPanelChanged();
		}
		protected override void OnDetaching() {
			base.OnDetaching();
			AssociatedObject.Loaded -= OnPanelLoaded;
			AssociatedObject.Unloaded -= OnPanelUnloaded;
		}
		void OnPanelLoaded(object sender, RoutedEventArgs e) {
			// Only a floating panel is repositioned, and this happens on every load, not only the
			// first.
			if(AssociatedObject.IsFloating) UpdateFloatPanelLocation();
			// Pairs with the removal in OnPanelUnloaded, so a panel that is unloaded and loaded
			// again holds one subscription at a time.
			GetManager().Do(x => x.DockItemClosing += OnDockItemClosing);
		}
		void OnPanelUnloaded(object sender, RoutedEventArgs e) {
			GetManager().Do(x => x.DockItemClosing -= OnDockItemClosing);
		}
		void OnShowPanelChanged() {
			AssociatedObject.Do(x => x.Visibility = ShowPanel ? Visibility.Visible : Visibility.Collapsed);
		}
		void OnDockItemClosing(object sender, ItemCancelEventArgs e) {
			// The manager raises this event for every item it closes; only the panel owned by this
			// behavior is intercepted.
			if(e.Item == AssociatedObject) {
				ShowPanel = false;
				// Cancelling keeps the panel in the layout, and setting ShowPanel to false
				// collapses it through the ShowPanel callback, so setting ShowPanel back to true
				// shows it again.
				e.Cancel = true;
			}
		}
		void UpdateFloatPanelLocation() {
			var manager = GetManager();
			if(manager == null || manager.FloatGroups == null) return;
			// Finds the floating group that holds this panel; if there is none, or no DiagramPanel
			// is set, the location is left as is.
			var group = manager.FloatGroups.FirstOrDefault(g => g.Items.Contains(AssociatedObject));
			if(group != null && DiagramPanel != null)
				group.FloatLocation = MathHelper.GetPanZoomStartupLocation(DiagramPanel.GetBounds(), group.FloatSize, BottomRightStartupOffset);
		}
		DockLayoutManager GetManager() {
			// Yields null when the behavior is not attached, so callers use Do or check for null.
			return AssociatedObject.Return(x => LayoutItemsHelper.GetDockLayoutManager(x), () => null);
		}
		public bool ShowPanel {
			get { return (bool)GetValue(ShowPanelProperty); }
			set { SetValue(ShowPanelProperty, value); }
		}
		public double BottomRightStartupOffset {
			get { return (double)GetValue(BottomRightStartupOffsetProperty); }
			set { SetValue(BottomRightStartupOffsetProperty, value); }
		}
		public LayoutPanel DiagramPanel {
			get { return (LayoutPanel)GetValue(DiagramPanelProperty); }
			set { SetValue(DiagramPanelProperty, value); }
		}
	}
}
