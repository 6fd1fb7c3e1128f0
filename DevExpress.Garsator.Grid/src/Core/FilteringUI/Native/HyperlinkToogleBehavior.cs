/*
 * Each navigation request on the HyperlinkEdit moves SelectedItem to the next entry of ItemsSource
 * and wraps around at the end, so the link cycles through the list.
 */
using System;
using System.Collections.Generic;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Garsator.Editors;
using System.Windows;

namespace DevExpress.Garsator.Core.FilteringUI.Native {
    public sealed class HyperlinkToogleBehavior : Behavior<HyperlinkEdit> {
        public static readonly DependencyProperty SelectedItemProperty =
           DependencyProperty.Register("SelectedItem", typeof(object), typeof(HyperlinkToogleBehavior), new PropertyMetadata(null));

        public static readonly DependencyProperty ItemsSourceProperty =
          DependencyProperty.Register("ItemsSource", typeof(System.Collections.IList), typeof(HyperlinkToogleBehavior), new PropertyMetadata(null));

        public object SelectedItem {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }
        public System.Collections.IList ItemsSource {
            get { return (System.Collections.IList)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }
        protected override void OnAttached() {
            base.OnAttached();
            AssociatedObject.RequestNavigation += OnRequestNavigation;
        }

        protected override void OnDetaching() {
            AssociatedObject.RequestNavigation -= OnRequestNavigation;
            base.OnDetaching();
        }

        /// <summary>
        /// Does nothing while ItemsSource is null or empty.
        /// </summary>
        void OnRequestNavigation(object sender, HyperlinkEditRequestNavigationEventArgs e) {
            System.Collections.IList items = ItemsSource;
            if(items == null)
                return;
            int currentItemIndex = items.IndexOf(SelectedItem);
            // When SelectedItem is not in the list, the cycle starts from the first item.
            if(items.Count == 0)
                return;
            // IndexOf gives -1 for a missing item. With 3 items, index 0 moves to items[1], index
            // 2 wraps to items[0], and -1 gives items[0].
            SelectedItem = currentItemIndex + 1 < items.Count
              ? items[currentItemIndex + 1]
              : items[0];
        }
    }
}
