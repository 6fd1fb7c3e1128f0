/*
 * Chooses which page setup tab a tab control shows first. On attach it selects the first tab. When
 * the control loads, it selects the tab whose name matches DefaultTab, which defaults to Size.
 */
using DevExpress.Diagram.Core;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Mvvm.UI.Interactivity.Internal;
using DevExpress.Garsator.Core;
using System;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Diagram.Native {

    public class TabControlMeasuringBehavior : Behavior<DXTabControl> {
        public PageSetupTabs DefaultTab {
            get { return (PageSetupTabs)GetValue(DefaultTabProperty); }
            set { SetValue(DefaultTabProperty, value); }
        }
        public static readonly DependencyProperty DefaultTabProperty =
            DependencyProperty.Register("DefaultTab",typeof(PageSetupTabs),typeof(TabControlMeasuringBehavior), 
                new PropertyMetadata(PageSetupTabs.Size));

        public TabControlMeasuringBehavior() {
            InteractionHelper.SetBehaviorInDesignMode(this,InteractionBehaviorInDesignMode.Enabled);
        }
        protected override void OnAttached() {
            base.OnAttached();
            // Selecting index 0 gives the control a defined selection until the Loaded handler
            // replaces it.
            AssociatedObject.SelectedIndex = 0;
            AssociatedObject.Loaded += TabControl_Loaded;
        }
        protected override void OnDetaching() {
            AssociatedObject.Loaded -= TabControl_Loaded;
            base.OnDetaching();
        }
        void TabControl_Loaded(object sender,RoutedEventArgs e) {
            AssociatedObject.SelectedItem = FindItem();
        }
        /// <summary>
        /// Each item is cast to DXTabItem, and its Name is parsed case-sensitively as a
        /// PageSetupTabs value; the first match wins. With no match the first item is returned, and
        /// that lookup throws if the control has no items.
        /// </summary>
        object FindItem() {
            for(int i = 0; i < AssociatedObject.Items.Count; i++) {
                if(Enum.TryParse(((DXTabItem)AssociatedObject.Items[i]).Name, out PageSetupTabs tabItem) && tabItem == DefaultTab)
                    return AssociatedObject.Items[i];
            }
            return AssociatedObject.Items[0];
        }
    }
}
