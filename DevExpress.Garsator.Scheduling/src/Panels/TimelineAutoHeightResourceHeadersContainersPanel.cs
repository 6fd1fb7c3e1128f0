/*
 * Resource-header panel that follows a main timeline groups panel. After each measure of the main
 * panel, it records each child's desired minimum height keyed by source index, remeasures itself
 * if those heights changed, and copies the main panel's scroll offset and viewport. Each header is
 * then measured to the height recorded for its index.
 */
namespace DevExpress.Garsator.Scheduling.Panels {
	using System;
	using System.Linq;
	using System.Collections.Generic;
	using System.Windows;
	using DevExpress.Mvvm.UI;
	using DevExpress.Mvvm.UI.Native;
	using DevExpress.Garsator.Scheduling.Visual;
	using DevExpress.Garsator.Core;

	public class TimelineAutoHeightResourceHeadersContainersPanel : ResourceHeadersContainerPanel {
		public static readonly DependencyProperty MainPanelProperty;
		public ITimelineGroupsPanel MainPanel {
			get { return (ITimelineGroupsPanel)GetValue(MainPanelProperty); }
			set { SetValue(MainPanelProperty, value); }
		}
		static TimelineAutoHeightResourceHeadersContainersPanel() {
			DependencyPropertyRegistrator<TimelineAutoHeightResourceHeadersContainersPanel>.New()
				.Register(x => x.MainPanel, out MainPanelProperty, (ITimelineGroupsPanel)null,
				(x, oldValue, newValue) => x.OnMainPanelChanged(oldValue, newValue));
		}
		/// <summary>
		/// Holds the heights from the latest main-panel measure only.
		/// </summary>
		readonly Dictionary<int, double> desiredItemMinSizes = new Dictionary<int, double>();
		/// <summary>
		/// Holds every height ever reported and is never cleared. It serves as the fallback when an
		/// index is missing from the latest measure.
		/// </summary>
		readonly Dictionary<int, double> allDesiredItemMinSizes = new Dictionary<int, double>();
		/// <summary>
		/// Detaching from the old panel stops it from driving this panel's size and scroll
		/// position.
		/// </summary>
		void OnMainPanelChanged(ITimelineGroupsPanel oldValue, ITimelineGroupsPanel newValue) {
			if(oldValue != null) {
				oldValue.Measured -= OnMainPanelMeasured;
				oldValue.VScrollInfo.OffsetChanged -= OnMainPanelOffsetChanged;
			}
			if(newValue != null) {
				newValue.Measured += OnMainPanelMeasured;
				newValue.VScrollInfo.OffsetChanged += OnMainPanelOffsetChanged;
			}
			InvalidateMeasure();
		}
		void OnMainPanelOffsetChanged(object sender, ValueChangedEventArgs<double> e) {
			VScrollInfo.Offset = MainPanel.VScrollInfo.Offset;
		}
		/// <summary>
		/// A snapshot is taken before clearing so the new sizes can be compared. Measure is
		/// invalidated only when the ordered list of index-height pairs differs.
		/// </summary>
		void OnMainPanelMeasured(object sender, EventArgs e) {
			var oldSizes = desiredItemMinSizes.ToList();
			desiredItemMinSizes.Clear();
			foreach(FrameworkElement child in MainPanel.ChildrenCore) {
				int index = ItemData.GetItemData(child).SourceIndex;
				double size = MainPanel.GetDesiredItemMinSize(child);
				desiredItemMinSizes[index] = size;
				allDesiredItemMinSizes[index] = size;
			}
			if(!oldSizes.SequenceEqual(desiredItemMinSizes.ToList()))
				InvalidateMeasure();
			VScrollInfo.Offset = MainPanel.VScrollInfo.Offset;
			VScrollInfo.Viewport = MainPanel.VScrollInfo.Viewport;
		}
		protected override Size MeasureOverride(Size avSize) {
			// Header heights come from the main panel, so until it has measured to a non-empty
			// size this panel reports an empty size.
			if(MainPanel == null || MainPanel.DesiredSize == new Size()) {
				return new Size();
			}
			var size = base.MeasureOverride(avSize);
			foreach(object child in Children) {
				var resourceHeader = child as ResourceHeaderControl;
				if(resourceHeader != null) {
					MeasureChild(resourceHeader, new Size(avSize.Width, GetDesiredItemMinSize(resourceHeader)));
				}
			}
			return size;
		}
		/// <summary>
		/// First the latest height for the index is used. If it is missing, the main panel is asked
		/// to remeasure so that its next Measured event fills it in, and meanwhile the last known
		/// height is used, then the base value.
		/// </summary>
		protected internal override double GetDesiredItemMinSize(ResourceHeaderControl child) {
			double size = 0;
			int index = ItemData.GetItemData(child).SourceIndex;
			if(desiredItemMinSizes.TryGetValue(index, out size)) {
				return size;
			}
			MainPanel.InvalidateMeasure();
			if(allDesiredItemMinSizes.TryGetValue(index, out size)) {
				return size;
			}
			return base.GetDesiredItemMinSize(child);
		}
	}
}
