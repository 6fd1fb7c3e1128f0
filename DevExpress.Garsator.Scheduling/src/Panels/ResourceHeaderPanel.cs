/*
 * Supplies the header panels for the scheduler's day groups and its timeline. Each two-level
 * containers panel takes day-group items and reads each item's DateHeaders or ResourceHeaders list
 * as the item source for one inner header container. Each inner container creates header controls.
 * Before each child is measured, the container's left-border flag is chosen from two nullable
 * settings, so the container at or before the scroll offset can get its own value.
 * TimelineDateHeadersPanel places date headers in a grid by row and column, and picks left and top
 * borders the same way for the first column and the first row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.Garsator.Scheduling.Native;
using System.Windows;
using DevExpress.Garsator.Scheduling.Visual;
using System.Windows.Controls;
using DevExpress.Garsator.Scheduling.VisualData;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Scheduling.Themes;

namespace DevExpress.Garsator.Scheduling.Panels
{
	/// <summary>
	/// Inner container that creates one ResourceHeaderControl per resource header; measurement goes
	/// straight to the base class.
	/// </summary>
	public class ResourceHeadersContainerPanel : HeadersContainerPanelBase<ResourceHeaderControl>
	{
		protected override ResourceHeaderControl CreateChildCore()
		{
			ResourceHeaderControl child = new ResourceHeaderControl();
			return child;
		}
		protected override Size MeasureOverride(Size avSize)
		{
			return base.MeasureOverride(avSize);
		}
	}
	public abstract class HeadersContainersPanelBase<TChildContainer, TChild> : ItemsContainersPanel<TChildContainer>
		where TChildContainer : HeadersContainerPanelBase<TChild>
		where TChild : HeaderControl
	{
		public static readonly DependencyProperty ItemContainerFirstItemShowLeftBorderProperty;
		public static readonly DependencyProperty FirstItemContainerFirstItemShowLeftBorderProperty;
		protected HeadersContainersPanelBase(Func<object, IList> getItemsSource, System.Linq.Expressions.Expression<Func<object, IList>> itemsSourcePropertyName)
			: base(getItemsSource, itemsSourcePropertyName) { }
		static HeadersContainersPanelBase()
		{
			// Only ItemContainerFirstItemShowLeftBorder gets a change callback, which pushes the
			// new value into every existing container. FirstItemContainerFirstItemShowLeftBorder
			// is read only in UpdateShowBorder, when a child is measured.
			DependencyPropertyRegistrator<HeadersContainersPanelBase<TChildContainer, TChild>>.New()
				.Register(x => x.ItemContainerFirstItemShowLeftBorder, out ItemContainerFirstItemShowLeftBorderProperty, (bool?)null, (x, oldValue, newValue) => {
					x.UpdateChildProperties((item) => item.FirstItemShowLeftBorder = newValue);
				})
				.Register(x => x.FirstItemContainerFirstItemShowLeftBorder, out FirstItemContainerFirstItemShowLeftBorderProperty, (bool?)null);
		}
		public bool? ItemContainerFirstItemShowLeftBorder
		{
			get { return (bool?)GetValue(ItemContainerFirstItemShowLeftBorderProperty); }
			set { SetValue(ItemContainerFirstItemShowLeftBorderProperty, value); }
		}
		public bool? FirstItemContainerFirstItemShowLeftBorder
		{
			get { return (bool?)GetValue(FirstItemContainerFirstItemShowLeftBorderProperty); }
			set { SetValue(FirstItemContainerFirstItemShowLeftBorderProperty, value); }
		}
		protected override void InitChildProperties(TChildContainer child) {
			base.InitChildProperties(child);
			// A new container starts with the general value; UpdateShowBorder may replace it at
			// measure time.
			child.FirstItemShowLeftBorder = ItemContainerFirstItemShowLeftBorder;
		}
		protected override void MeasureChild(FrameworkElement child, Size size) {
			// The flag is set before the base measure, so the container is measured with the
			// border value it will use.
			UpdateShowBorder(child as TChildContainer);
			base.MeasureChild(child, size);
		}
		void UpdateShowBorder(TChildContainer child) {
			if(child == null) return;
			IItemData data = ItemData.GetItemData(child);
			if(data == null) return;
			// A container whose SourceIndex is at or below ScrollOffset takes the first-container
			// value when one is set. Example: with ScrollOffset 3, the container at index 3 gets
			// FirstItemContainerFirstItemShowLeftBorder and the one at index 4 gets
			// ItemContainerFirstItemShowLeftBorder. If the first-container value is null, every
			// container gets the general one.
			if(FirstItemContainerFirstItemShowLeftBorder.HasValue && data.SourceIndex <= ScrollOffset) {
				child.FirstItemShowLeftBorder = FirstItemContainerFirstItemShowLeftBorder.Value;
			} else {
				child.FirstItemShowLeftBorder = ItemContainerFirstItemShowLeftBorder;
			}
		}
	}
	public class DateHeadersContainersPanel : HeadersContainersPanelBase<DateHeadersContainerPanel, DateHeaderControl>
	{
		public DateHeadersContainersPanel()
			: base(x => (IList)((DayGroupViewModel)x).DateHeaders, x => (IList)((DayGroupViewModel)x).DateHeaders) { }
		protected override DateHeadersContainerPanel CreateChildCore()
		{
			DateHeadersContainerPanel child = new DateHeadersContainerPanel();
			return child;
		}
	}
	public class ResourceHeadersContainersPanel : HeadersContainersPanelBase<ResourceHeadersContainerPanel, ResourceHeaderControl>
	{
		public ResourceHeadersContainersPanel()
			: base(x => (IList)((DayGroupViewModel)x).ResourceHeaders, x => (IList)((DayGroupViewModel)x).ResourceHeaders) { }
		protected override ResourceHeadersContainerPanel CreateChildCore()
		{
			ResourceHeadersContainerPanel child = new ResourceHeadersContainerPanel();
			return child;
		}
	}
	public class TimelineDateHeadersPanel : ItemsContainerGridPanel<DateHeaderControl>
	{
		public static readonly DependencyProperty FirstColumnItemShowLeftBorderProperty;
		public static readonly DependencyProperty FirstRowItemShowTopBorderProperty;
		public TimelineDateHeadersPanel()
			: base(x => new ItemsContainerGridPanelData.Position(((TimelineDateHeaderViewModel)x).Row, ((TimelineDateHeaderViewModel)x).RowSpan, ((TimelineDateHeaderViewModel)x).Column, ((TimelineDateHeaderViewModel)x).ColumnSpan, ((TimelineDateHeaderViewModel)x).ColumnsCount, double.NaN), null) {
		}
		static TimelineDateHeadersPanel()
		{
			DependencyPropertyRegistrator<TimelineDateHeadersPanel>.New()
				.Register(x => x.FirstColumnItemShowLeftBorder, out FirstColumnItemShowLeftBorderProperty, (bool?)null)
				.Register(x => x.FirstRowItemShowTopBorder, out FirstRowItemShowTopBorderProperty, (bool?)null);
		}
		public bool? FirstColumnItemShowLeftBorder {
			get { return (bool?)GetValue(FirstColumnItemShowLeftBorderProperty); }
			set { SetValue(FirstColumnItemShowLeftBorderProperty, value); }
		}
		public bool? FirstRowItemShowTopBorder {
			get { return (bool?)GetValue(FirstRowItemShowTopBorderProperty); }
			set { SetValue(FirstRowItemShowTopBorderProperty, value); }
		}
		protected override DateHeaderControl CreateChildCore() {
			DateHeaderControl child = new DateHeaderControl();
			return child;
		}
		/// <summary>
		/// Left empty, so opacity values from the base panel are not applied to date headers.
		/// </summary>
		protected override void SetOpacity(DateHeaderControl child, double value) {
		}
		protected override void MeasureChild(FrameworkElement child, Size size) {
			UpdateShowBorder(child as DateHeaderControl);
			base.MeasureChild(child, size);
		}
		void UpdateShowBorder(DateHeaderControl child) {
			if(child == null)
				return;
			IItemData data = ItemData.GetItemData(child);
			// Missing item data gives null and the method returns; data of any other type makes
			// the cast throw.
			TimelineDateHeaderViewModel itemData = (TimelineDateHeaderViewModel)data?.Data;
			if(itemData is null)
				return;
			// A header in column 0 or lower uses FirstColumnItemShowLeftBorder when it is set.
			// Every other header, and every header when that value is null, takes the
			// ShowLeftBorder value attached to this panel. Rows follow the same rule for the top
			// border.
			if(FirstColumnItemShowLeftBorder.HasValue && itemData.Column <= 0) {
				child.ShowLeftBorder = FirstColumnItemShowLeftBorder.Value;
			} else {
				child.ShowLeftBorder = HeaderControl.GetShowLeftBorder(this);
			}
			if(FirstRowItemShowTopBorder.HasValue && itemData.Row <= 0) {
				child.ShowTopBorder = FirstRowItemShowTopBorder.Value;
			} else {
				child.ShowTopBorder = HeaderControl.GetShowTopBorder(this);
			}
		}
	}
	public class ScheduleViewResourceHeadersContainersPanel : TimelineAutoHeightResourceHeadersContainersPanel
	{
		protected internal override double GetDesiredItemMinSize(ResourceHeaderControl child) {
			double value = base.GetDesiredItemMinSize(child);
			// Leaves room for the group separator: with a base minimum of 40 and a
			// GroupSeparatorSize of 2, a child followed by a separator asks for 38.
			if(NeedSeparatorAfterChild(ItemData.GetItemData(child).SourceIndex))
				value -= GroupSeparatorSize;
			return value;
		}
	}
}
