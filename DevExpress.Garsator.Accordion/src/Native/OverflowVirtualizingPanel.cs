/*
 * Horizontal strip that shows at most MaxVisibleItems accordion items, collapsing the rest along
 * with any that don't fit, and publishes the data items of all collapsed children through
 * CollapsedItems. It reuses the base collapse pass but always collapses from the last child. It
 * refreshes CollapsedItems both after collapsing and when all items fit. Its orientation follows
 * the accordion's IsExpandedView through a binding: horizontal when expanded, vertical otherwise.
 */
using DevExpress.Garsator.Core.Native;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace DevExpress.Garsator.Accordion.Native {
    public class OverflowVirtualizingPanel : CollapsedAccordionVirtualizingPanel {
        public static readonly DependencyProperty MaxVisibleItemsProperty;
        public static readonly DependencyProperty CollapsedItemsProperty;
        [IgnoreDependencyPropertiesConsistencyChecker]
        static readonly DependencyProperty IsAccordionExpandedProperty;

        static OverflowVirtualizingPanel() {
            // Defaults to 3; negative values are coerced to 0, and any change triggers a new
            // measure.
            MaxVisibleItemsProperty = DependencyProperty.Register("MaxVisibleItems", typeof(int), typeof(OverflowVirtualizingPanel), new PropertyMetadata(3, (d, e) => ((OverflowVirtualizingPanel)d).OnMaxVisibleItemsChanged(), (d, e) => ((OverflowVirtualizingPanel)d).CoerceMaxVisibleItems((int)e)));
            IsAccordionExpandedProperty = DependencyProperty.Register("IsAccordionExpanded", typeof(bool), typeof(OverflowVirtualizingPanel), new PropertyMetadata(true, (d, e) => ((OverflowVirtualizingPanel)d).IsAccordionExpandedChanged()));
            // Assigned a new list on every update, so each refresh is a property change.
            CollapsedItemsProperty = DependencyProperty.Register("CollapsedItems", typeof(IList<AccordionItem>), typeof(OverflowVirtualizingPanel), new PropertyMetadata());
        }

        public int MaxVisibleItems {
            get { return (int)GetValue(MaxVisibleItemsProperty); }
            set { SetValue(MaxVisibleItemsProperty, value); }
        }
        public IList<AccordionItem> CollapsedItems {
            get { return (IList<AccordionItem>)GetValue(CollapsedItemsProperty); }
            set { SetValue(CollapsedItemsProperty, value); }
        }

        bool IsAccordionExpanded {
            get { return (bool)GetValue(IsAccordionExpandedProperty); }
            set { SetValue(IsAccordionExpandedProperty, value); }
        }

        int CoerceMaxVisibleItems(int e) {
            return e >= 0 ? e : 0;
        }
        void OnMaxVisibleItemsChanged() {
            InvalidateMeasure();
        }
        void IsAccordionExpandedChanged() {
            Orientation = IsAccordionExpanded ? Orientation.Horizontal : Orientation.Vertical;
        }

        public OverflowVirtualizingPanel() {
            // The path reads Accordion.IsExpandedView from this panel's attached
            // AccordionView.CurrentView; a FallbackValue of true keeps the panel horizontal when
            // the path can't resolve.
            this.SetBinding(IsAccordionExpandedProperty, new Binding("(0).Accordion.IsExpandedView") {
                RelativeSource = RelativeSource.Self,
                FallbackValue = true,
                Mode = BindingMode.OneWay,
                Path = new PropertyPath("(0).Accordion.IsExpandedView", new[] { AccordionView.CurrentViewProperty })
            });
            // The change callback doesn't run for the default value of true, so the matching
            // horizontal orientation is set directly here.
            Orientation = Orientation.Horizontal;
        }       
        
        protected override void CollapseExtraItems(double summaryLength, double availableLength, Func<UIElement, double> getItemLength) {
            base.CollapseExtraItems(summaryLength, availableLength, getItemLength);
            UpdateCollapsedItems();
        }

        protected override void IterateChildren(Action<FrameworkElement> action) {
            foreach(UIElement item in Children) {
                // Children beyond MaxVisibleItems are collapsed here and are never reset, measured
                // or summed by the base pass. For example, with the default of 3, only the first
                // three compete for space.
                if(Children.IndexOf(item) < MaxVisibleItems)
                    action((FrameworkElement)item);
                else
                    item.Visibility = System.Windows.Visibility.Collapsed;
            }
        }
        protected override bool CollapseFromFirstItem() {
            return false;
        }
        protected override Action AllItemsVisible {
            get {
                // The base callback is replaced: when everything fits, only CollapsedItems is
                // refreshed.
                return () => {
                    UpdateCollapsedItems();
                };
            }
            set {
                base.AllItemsVisible = value;
            }
        }
        void UpdateCollapsedItems() {
            var newCollapsedItems = new List<AccordionItem>();
            foreach(UIElement child in Children) {
                // Every collapsed child is listed by its data context, which must be an
                // AccordionItem, whether it was hidden past MaxVisibleItems or for lack of space.
                if(child.Visibility == System.Windows.Visibility.Collapsed)
                    newCollapsedItems.Add(GetChildContext(child));
            }
            CollapsedItems = newCollapsedItems;
        }
        AccordionItem GetChildContext(UIElement child) {
            return (AccordionItem)((FrameworkElement)child).DataContext;
        }
    }
}
