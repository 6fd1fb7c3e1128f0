/*
 * Holds layout settings on the outer panel and forwards them to its child items panels:
 * orientation, minimum and automatic item size, scroll offset, grouping and group separators.
 * Values reach a child on two paths. InitChildProperties copies all of them when a child is set
 * up, and the change callbacks registered in the static constructor pass each later change to
 * UpdateChildProperties as an action that sets the value on a child. After each arrange pass the
 * panel also computes a shared item size and exposes it as a read-only property.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;

using DevExpress.Mvvm.UI.Native;

namespace DevExpress.Garsator.Scheduling.Panels {
    /// <summary>
    /// TChild must implement IItemsContainerPanel so that the setters here can cast each child to
    /// it. The class keeps no instance state beyond its dependency property values.
    /// </summary>
    public abstract class ItemsContainersPanel<TChild> : ItemsContainersPanelBase<TChild>, IItemsContainersPanel, IItemsContainersPanelBase, IItemsScrollPanel, IScrollPanel where TChild : FrameworkElement, IItemsContainerPanel, IItemsScrollPanel, IScrollPanel {
        public static readonly DependencyProperty ItemContainerOrientationProperty;
        public static readonly DependencyProperty ItemContainerItemMinSizeProperty;
        public static readonly DependencyProperty ItemContainerAllowDifferentItemSizeProperty;
        public static readonly DependencyProperty ItemContainerAutoSizeProperty;
        public static readonly DependencyProperty ItemContainerAutoSizeMaxViewportProperty;
        public static readonly DependencyProperty ItemContainerScrollOffsetProperty;
        public static readonly DependencyProperty ItemContainerItemActualSizeProperty;
        /// <summary>
        /// This private key makes ItemContainerItemActualSize writable only from inside this class.
        /// Other code can read the public ItemContainerItemActualSizeProperty, but setting it
        /// without the key throws.
        /// </summary>
        static readonly DependencyPropertyKey ItemContainerItemActualSizePropertyKey;
        public static readonly DependencyProperty ItemContainerItemsCountInGroupProperty;
        public static readonly DependencyProperty ItemContainerShowGroupSeparatorsProperty;
        public static readonly DependencyProperty ItemContainerGroupSeparatorSizeProperty;
        public static readonly DependencyProperty ItemContainerGroupSeparatorTemplateProperty;
        public System.Windows.Controls.Orientation ItemContainerOrientation { 
            get { return (System.Windows.Controls.Orientation)GetValue(ItemContainerOrientationProperty); }
            set { SetValue(ItemContainerOrientationProperty, value); }
        }
        public double ItemContainerItemMinSize { 
            get { return (double)GetValue(ItemContainerItemMinSizeProperty); }
            set { SetValue(ItemContainerItemMinSizeProperty, value); }
        }
        public bool ItemContainerAllowDifferentItemSize { 
            get { return (bool)GetValue(ItemContainerAllowDifferentItemSizeProperty); }
            set { SetValue(ItemContainerAllowDifferentItemSizeProperty, value); }
        }
        public bool ItemContainerAutoSize { 
            get { return (bool)GetValue(ItemContainerAutoSizeProperty); }
            set { SetValue(ItemContainerAutoSizeProperty, value); }
        }
        public double ItemContainerAutoSizeMaxViewport { 
            get { return (double)GetValue(ItemContainerAutoSizeMaxViewportProperty); }
            set { SetValue(ItemContainerAutoSizeMaxViewportProperty, value); }
        }
        public double ItemContainerScrollOffset { 
            get { return (double)GetValue(ItemContainerScrollOffsetProperty); }
            set { SetValue(ItemContainerScrollOffsetProperty, value); }
        }
        /// <summary>
        /// The value is NaN, its registered default, until the first arrange pass. The private
        /// setter writes through the key. No change callback is registered for it, so this value is
        /// never forwarded to children.
        /// </summary>
        public double ItemContainerItemActualSize {
            get { return (double)GetValue(ItemContainerItemActualSizeProperty); }
            private set { SetValue(ItemContainerItemActualSizePropertyKey, value); }
        }
        public int ItemContainerItemsCountInGroup { 
            get { return (int)GetValue(ItemContainerItemsCountInGroupProperty); }
            set { SetValue(ItemContainerItemsCountInGroupProperty, value); }
        }
        public bool ItemContainerShowGroupSeparators { 
            get { return (bool)GetValue(ItemContainerShowGroupSeparatorsProperty); }
            set { SetValue(ItemContainerShowGroupSeparatorsProperty, value); }
        }
        public double ItemContainerGroupSeparatorSize { 
            get { return (double)GetValue(ItemContainerGroupSeparatorSizeProperty); }
            set { SetValue(ItemContainerGroupSeparatorSizeProperty, value); }
        }
        public DataTemplate ItemContainerGroupSeparatorTemplate { 
            get { return (DataTemplate)GetValue(ItemContainerGroupSeparatorTemplateProperty); }
            set { SetValue(ItemContainerGroupSeparatorTemplateProperty, value); }
        }
        /// <summary>
        /// Each writable property is registered with a callback that casts the child to
        /// IItemsContainerPanel and assigns the new value. Most defaults come from
        /// DefaultValues.ItemsContainerPanel, while AllowDifferentItemSize defaults to false and
        /// the separator template to null. A new property needs a registration here and a matching
        /// assignment in InitChildProperties. Without that assignment, children set up later would
        /// keep their own defaults instead of the container's value.
        /// </summary>
        static ItemsContainersPanel() {
            DependencyPropertyRegistrator<ItemsContainersPanel<TChild>>.New()
                .Register(x => x.ItemContainerOrientation, out ItemContainerOrientationProperty, DefaultValues.ItemsContainerPanel.Orientation, (x, oldValue, newValue) => x.UpdateChildProperties(child => ((IItemsContainerPanel)child).Orientation = newValue))
                .Register(x => x.ItemContainerItemMinSize, out ItemContainerItemMinSizeProperty, DefaultValues.ItemsContainerPanel.ItemMinSize, (x, oldValue, newValue) => x.UpdateChildProperties(child => ((IItemsContainerPanel)child).ItemMinSize = newValue))
                .Register(x => x.ItemContainerAllowDifferentItemSize, out ItemContainerAllowDifferentItemSizeProperty, false, (x, oldValue, newValue) => x.UpdateChildProperties(child => ((IItemsContainerPanel)child).AllowDifferentItemSize = newValue))
                .Register(x => x.ItemContainerAutoSize, out ItemContainerAutoSizeProperty, DefaultValues.ItemsContainerPanel.AutoSize, (x, oldValue, newValue) => x.UpdateChildProperties(child => ((IItemsContainerPanel)child).AutoSize = newValue))
                .Register(x => x.ItemContainerAutoSizeMaxViewport, out ItemContainerAutoSizeMaxViewportProperty, DefaultValues.ItemsContainerPanel.AutoSizeMaxViewport, (x, oldValue, newValue) => x.UpdateChildProperties(child => ((IItemsContainerPanel)child).AutoSizeMaxViewport = newValue))
                .Register(x => x.ItemContainerScrollOffset, out ItemContainerScrollOffsetProperty, DefaultValues.ItemsContainerPanel.ScrollOffset, (x, oldValue, newValue) => x.UpdateChildProperties(child => ((IItemsContainerPanel)child).ScrollOffset = newValue))
                .RegisterReadOnly(x => x.ItemContainerItemActualSize, out ItemContainerItemActualSizePropertyKey, out ItemContainerItemActualSizeProperty, double.NaN)
                .Register(x => x.ItemContainerItemsCountInGroup, out ItemContainerItemsCountInGroupProperty, DefaultValues.ItemsContainerPanel.ItemsCountInGroup, (x, oldValue, newValue) => x.UpdateChildProperties(child => ((IItemsContainerPanel)child).ItemsCountInGroup = newValue))
                .Register(x => x.ItemContainerShowGroupSeparators, out ItemContainerShowGroupSeparatorsProperty, DefaultValues.ItemsContainerPanel.ShowGroupSeparators, (x, oldValue, newValue) => x.UpdateChildProperties(child => ((IItemsContainerPanel)child).ShowGroupSeparators = newValue))
                .Register(x => x.ItemContainerGroupSeparatorSize, out ItemContainerGroupSeparatorSizeProperty, DefaultValues.ItemsContainerPanel.GroupSeparatorSize, (x, oldValue, newValue) => x.UpdateChildProperties(child => ((IItemsContainerPanel)child).GroupSeparatorSize = newValue))
                .Register(x => x.ItemContainerGroupSeparatorTemplate, out ItemContainerGroupSeparatorTemplateProperty, (DataTemplate)null, (x, oldValue, newValue) => x.UpdateChildProperties(child => ((IItemsContainerPanel)child).GroupSeparatorTemplate = newValue));
        }
        /// <summary>
        /// The items-source accessor and its expression form are passed to the base unchanged;
        /// derived panels supply both.
        /// </summary>
        protected ItemsContainersPanel(Func<object, IList> getItemsSource, Expression<Func<object, IList>> itemsSourcePropertyName) : base(getItemsSource, itemsSourcePropertyName) {
        }
        /// <summary>
        /// ItemContainerItemActualSize is updated before the base arrange logic runs, and the
        /// method returns whatever rectangle the base produces.
        /// </summary>
        protected override Rect AfterArrangeOverride(Rect avRect) {
            // The inputs are the arranged rectangle's height, the horizontal scroll viewport, the
            // minimum item size and the auto-size flag. Bindings on the read-only property see a
            // fresh value after every arrange.
            ItemContainerItemActualSize = ItemsScrollPanel<TChild>.GetNormalizedCommonSize(avRect.Height, HScrollInfo.Viewport, ItemContainerItemMinSize, ItemContainerAutoSize);
            return base.AfterArrangeOverride(avRect);
        }
        /// <summary>
        /// This runs when a child is set up. The base initialisation comes first, then every
        /// IItemsContainerPanel setting is copied from the container. The child therefore matches
        /// the current values before any later change callback reaches it.
        /// </summary>
        protected override void InitChildProperties(TChild child) {
            base.InitChildProperties(child);
            ((IItemsContainerPanel)child).Orientation = ItemContainerOrientation;
            ((IItemsContainerPanel)child).ItemMinSize = ItemContainerItemMinSize;
            ((IItemsContainerPanel)child).AllowDifferentItemSize = ItemContainerAllowDifferentItemSize;
            ((IItemsContainerPanel)child).AutoSize = ItemContainerAutoSize;
            ((IItemsContainerPanel)child).AutoSizeMaxViewport = ItemContainerAutoSizeMaxViewport;
            ((IItemsContainerPanel)child).ScrollOffset = ItemContainerScrollOffset;
            ((IItemsContainerPanel)child).ItemsCountInGroup = ItemContainerItemsCountInGroup;
            ((IItemsContainerPanel)child).ShowGroupSeparators = ItemContainerShowGroupSeparators;
            ((IItemsContainerPanel)child).GroupSeparatorSize = ItemContainerGroupSeparatorSize;
            ((IItemsContainerPanel)child).GroupSeparatorTemplate = ItemContainerGroupSeparatorTemplate;
        }
    }
}
