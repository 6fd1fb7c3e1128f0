/*
 * Hosts a set of child grid panels and keeps their layout settings in step with its own. Eleven
 * dependency properties mirror settable properties of each child: a change to any of them is
 * pushed to existing children through UpdateChildProperties, and InitChildProperties copies all of
 * them onto a child it is given. One items-source manager, built in the constructor, is passed to
 * every child made through CreateChildCore, and it is told of each new items source before the
 * base panel reacts to it.
 */
using System;
using System.Collections;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Scheduling.Internal;
using DevExpress.Garsator.Scheduling.Utils;
using DevExpress.Garsator.Scheduling.Panels.Helpers;
using System.Windows.Media.Animation;
namespace DevExpress.Garsator.Scheduling.Panels {
	/// <summary>
	/// TChild must be a FrameworkElement that implements IItemsContainerGridPanel, which supplies
	/// the properties that the change callbacks and InitChildProperties write to.
	/// </summary>
	public abstract class ItemsContainerGridsPanel<TChild> : ItemsContainersPanelBase<TChild>, IItemsContainerGridsPanel
		where TChild : FrameworkElement, IItemsContainerGridPanel {
		/// <summary>
		/// Each of these fields is registered in the static constructor. Its value lives on this
		/// panel and is forwarded to the child property of the same name without the ItemContainer
		/// prefix.
		/// </summary>
		public static readonly DependencyProperty ItemContainerAllowScrollProperty;
		public static readonly DependencyProperty ItemContainerOrientationProperty;
		public static readonly DependencyProperty ItemContainerItemMinSizeProperty;
		public static readonly DependencyProperty ItemContainerAutoSizeProperty;
		public static readonly DependencyProperty ItemContainerScrollOffsetProperty;
		public static readonly DependencyProperty ItemContainerRowsCountProperty;
		public static readonly DependencyProperty ItemContainerColumnsCountProperty;
		public static readonly DependencyProperty ItemContainerDeferredRenderingProperty;
		public static readonly DependencyProperty ItemContainerDeferredRenderingRangeProperty;
		public static readonly DependencyProperty ItemContainerIsOpacityAnimationEnabledProperty;
		public static readonly DependencyProperty ItemContainerOpacityAnimationProperty;
		/// <summary>
		/// Created once per panel and shared by every child built through CreateChildCore, so all
		/// children work from the same manager instance.
		/// </summary>
		readonly ItemsContainerGridsPanelData.GlobalItemsSourceManager itemsSourceManager;
		public bool ItemContainerAllowScroll {
			get { return (bool)GetValue(ItemContainerAllowScrollProperty); }
			set { SetValue(ItemContainerAllowScrollProperty, value); }
		}
		public Orientation ItemContainerOrientation {
			get { return (Orientation)GetValue(ItemContainerOrientationProperty); }
			set { SetValue(ItemContainerOrientationProperty, value); }
		}
		public double ItemContainerItemMinSize {
			get { return (double)GetValue(ItemContainerItemMinSizeProperty); }
			set { SetValue(ItemContainerItemMinSizeProperty, value); }
		}
		public bool ItemContainerAutoSize {
			get { return (bool)GetValue(ItemContainerAutoSizeProperty); }
			set { SetValue(ItemContainerAutoSizeProperty, value); }
		}
		public double ItemContainerScrollOffset {
			get { return (double)GetValue(ItemContainerScrollOffsetProperty); }
			set { SetValue(ItemContainerScrollOffsetProperty, value); }
		}
		public double ItemContainerRowsCount {
			get { return (double)GetValue(ItemContainerRowsCountProperty); }
			set { SetValue(ItemContainerRowsCountProperty, value); }
		}
		public double ItemContainerColumnsCount {
			get { return (double)GetValue(ItemContainerColumnsCountProperty); }
			set { SetValue(ItemContainerColumnsCountProperty, value); }
		}
		public bool ItemContainerDeferredRendering {
			get { return (bool)GetValue(ItemContainerDeferredRenderingProperty); }
			set { SetValue(ItemContainerDeferredRenderingProperty, value); }
		}
		public int ItemContainerDeferredRenderingRange {
			get { return (int)GetValue(ItemContainerDeferredRenderingRangeProperty); }
			set { SetValue(ItemContainerDeferredRenderingRangeProperty, value); }
		}
		public bool ItemContainerIsOpacityAnimationEnabled {
			get { return (bool)GetValue(ItemContainerIsOpacityAnimationEnabledProperty); }
			set { SetValue(ItemContainerIsOpacityAnimationEnabledProperty, value); }
		}
		public DoubleAnimation ItemContainerOpacityAnimation {
			get { return (DoubleAnimation)GetValue(ItemContainerOpacityAnimationProperty); }
			set { SetValue(ItemContainerOpacityAnimationProperty, value); }
		}
		#region static
		/// <summary>
		/// Each registration supplies a default and a change callback. The callback ignores
		/// oldValue and hands UpdateChildProperties a setter that writes newValue, so a change
		/// reaches the existing children. AllowScroll defaults to a literal true rather than a
		/// DefaultValues entry, and OpacityAnimation defaults to null, which is then copied onto
		/// children as-is.
		/// </summary>
		static ItemsContainerGridsPanel() {
			DependencyPropertyRegistrator<ItemsContainerGridsPanel<TChild>>.New()
				.Register(p => p.ItemContainerAllowScroll, out ItemContainerAllowScrollProperty, true, (x, oldValue, newValue) => x.UpdateChildProperties(child => child.AllowScroll = newValue))
				.Register(p => p.ItemContainerOrientation, out ItemContainerOrientationProperty, DefaultValues.ItemsContainerGridPanel.Orientation, (x, oldValue, newValue) => x.UpdateChildProperties(child => child.Orientation = newValue))
				.Register(p => p.ItemContainerItemMinSize, out ItemContainerItemMinSizeProperty, DefaultValues.ItemsContainerGridPanel.ItemMinSize, (x, oldValue, newValue) => x.UpdateChildProperties(child => child.ItemMinSize = newValue))
				.Register(p => p.ItemContainerAutoSize, out ItemContainerAutoSizeProperty, DefaultValues.ItemsContainerGridPanel.AutoSize, (x, oldValue, newValue) => x.UpdateChildProperties(child => child.AutoSize = newValue))
				.Register(p => p.ItemContainerScrollOffset, out ItemContainerScrollOffsetProperty, DefaultValues.ItemsContainerGridPanel.ScrollOffset, (x, oldValue, newValue) => x.UpdateChildProperties(child => child.ScrollOffset = newValue))
				.Register(p => p.ItemContainerRowsCount, out ItemContainerRowsCountProperty, DefaultValues.ItemsContainerGridPanel.RowsCount, (x, oldValue, newValue) => x.UpdateChildProperties(child => child.RowsCount = newValue))
				.Register(p => p.ItemContainerColumnsCount, out ItemContainerColumnsCountProperty, DefaultValues.ItemsContainerGridPanel.ColumnsCount, (x, oldValue, newValue) => x.UpdateChildProperties(child => child.ColumnsCount = newValue))
				.Register(p => p.ItemContainerDeferredRendering, out ItemContainerDeferredRenderingProperty, DefaultValues.ItemsContainerGridPanel.DeferredRendering, (x, oldValue, newValue) => x.UpdateChildProperties(child => child.DeferredRendering = newValue))
				.Register(p => p.ItemContainerDeferredRenderingRange, out ItemContainerDeferredRenderingRangeProperty, DefaultValues.ItemsContainerGridPanel.DeferredRenderingRange, (x, oldValue, newValue) => x.UpdateChildProperties(child => child.DeferredRenderingRange = newValue))
				.Register(p => p.ItemContainerIsOpacityAnimationEnabled, out ItemContainerIsOpacityAnimationEnabledProperty, DefaultValues.ItemsContainerGridPanel.IsOpacityAnimationEnabled, (x, oldValue, newValue) => x.UpdateChildProperties(child => child.IsOpacityAnimationEnabled = newValue))
				.Register(p => p.ItemContainerOpacityAnimation, out ItemContainerOpacityAnimationProperty, default(DoubleAnimation), (x, oldValue, newValue) => x.UpdateChildProperties(child => child.OpacityAnimation = newValue))
				;
		}
		#endregion static
		/// <summary>
		/// The items-source delegate and expression go to the base unchanged. The manager gets a
		/// selector that maps an element to the Data of its ItemData.
		/// </summary>
		protected ItemsContainerGridsPanel(Func<object, IList> getItemsSource, Expression<Func<object, IList>> itemsSourcePropertyName)
			: base(getItemsSource, itemsSourcePropertyName) {
			itemsSourceManager = new ItemsContainerGridsPanelData.GlobalItemsSourceManager(x => ItemData.GetItemData(x).Data);
		}
		/// <summary>
		/// Sealed so that every child created by the base goes through the abstract overload with
		/// this panel's shared manager; derived panels cannot create a child without being handed
		/// it.
		/// </summary>
		protected sealed override TChild CreateChildCore() {
			return CreateChildCore(itemsSourceManager);
		}
		protected abstract TChild CreateChildCore(ItemsContainerGridPanelData.IItemsSourceManager itemsSourceManager);
		/// <summary>
		/// The manager is updated first, so whatever the base does in response to the new list
		/// happens with the manager already notified. A null newValue is passed on unchanged.
		/// </summary>
		protected override void OnItemsSourceChanged(IList oldValue, IList newValue) {
			itemsSourceManager.OnItemsSourceChanged(newValue);
			base.OnItemsSourceChanged(oldValue, newValue);
		}
		protected override void InitChildProperties(TChild child) {
			// AllowScroll is assigned before the base initialization runs, so the child already
			// has it during that step.
			child.AllowScroll = ItemContainerAllowScroll;
			base.InitChildProperties(child);
			// The remaining settings are assigned after the base step, so any value the base gives
			// these properties is replaced by this panel's current setting.
			child.Orientation = ItemContainerOrientation;
			child.ItemMinSize = ItemContainerItemMinSize;
			child.AutoSize = ItemContainerAutoSize;
			child.ScrollOffset = ItemContainerScrollOffset;
			child.RowsCount = ItemContainerRowsCount;
			child.ColumnsCount = ItemContainerColumnsCount;
			child.DeferredRendering = ItemContainerDeferredRendering;
			child.DeferredRenderingRange = ItemContainerDeferredRenderingRange;
			child.IsOpacityAnimationEnabled = ItemContainerIsOpacityAnimationEnabled;
			child.OpacityAnimation = ItemContainerOpacityAnimation;
		}
	}
}
