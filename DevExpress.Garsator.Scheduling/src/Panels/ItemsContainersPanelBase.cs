/*
 * Forwards item presentation settings (item style, content template and template selector) and
 * per-axis scroll permission from the outer panel to its child scroll panels. As in the derived
 * panels, InitChildProperties copies the values into a child, and callbacks registered in the
 * static constructor carry later changes. It also builds the data binder that assigns each child
 * its ItemsSource.
 */
using DevExpress.Data.Utils;
using DevExpress.Mvvm.UI.Native;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Scheduling.Panels {
    public abstract class ItemsContainersPanelBase<TChild> : BaseItemsContainersPanelBase<TChild>, IItemsContainersPanelBase, IItemsScrollPanel, IScrollPanel where TChild : FrameworkElement, IItemsScrollPanel, IScrollPanel {
        public static readonly DependencyProperty ItemContainerItemStyleProperty;
        public static readonly DependencyProperty ItemContainerItemContentTemplateProperty;
        public static readonly DependencyProperty ItemContainerItemContentTemplateSelectorProperty;
        public static readonly DependencyProperty ItemContainerAllowVScrollProperty;
        public static readonly DependencyProperty ItemContainerAllowHScrollProperty;
        public Style ItemContainerItemStyle { 
            get { return (Style)GetValue(ItemContainerItemStyleProperty); }
            set { SetValue(ItemContainerItemStyleProperty, value); }
        }
        public DataTemplate ItemContainerItemContentTemplate { 
            get { return (DataTemplate)GetValue(ItemContainerItemContentTemplateProperty); }
            set { SetValue(ItemContainerItemContentTemplateProperty, value); }
        }
        public DataTemplateSelector ItemContainerItemContentTemplateSelector { 
            get { return (DataTemplateSelector)GetValue(ItemContainerItemContentTemplateSelectorProperty); }
            set { SetValue(ItemContainerItemContentTemplateSelectorProperty, value); }
        }
        public bool ItemContainerAllowVScroll { 
            get { return (bool)GetValue(ItemContainerAllowVScrollProperty); }
            set { SetValue(ItemContainerAllowVScrollProperty, value); }
        }
        public bool ItemContainerAllowHScroll { 
            get { return (bool)GetValue(ItemContainerAllowHScrollProperty); }
            set { SetValue(ItemContainerAllowHScrollProperty, value); }
        }
        /// <summary>
        /// Style, template and selector default to null, and both scroll flags default to true. The
        /// scroll flags are not properties of the child interface; they are written through
        /// ScrollPanelAggregator.SetAllowVScroll and SetAllowHScroll on the child viewed as a
        /// DependencyObject.
        /// </summary>
        static ItemsContainersPanelBase() {
            DependencyPropertyRegistrator<ItemsContainersPanelBase<TChild>>.New()
                .Register(x => x.ItemContainerItemStyle, out ItemContainerItemStyleProperty, (Style)null, (x, oldValue, newValue) => x.UpdateChildProperties(child => ((IItemsScrollPanel)child).ItemStyle = newValue))
                .Register(x => x.ItemContainerItemContentTemplate, out ItemContainerItemContentTemplateProperty, (DataTemplate)null, (x, oldValue, newValue) => x.UpdateChildProperties(child => ((IItemsScrollPanel)child).ItemContentTemplate = newValue))
                .Register(x => x.ItemContainerItemContentTemplateSelector, out ItemContainerItemContentTemplateSelectorProperty, (DataTemplateSelector)null, (x, oldValue, newValue) => x.UpdateChildProperties(child => ((IItemsScrollPanel)child).ItemContentTemplateSelector = newValue))
                .Register(x => x.ItemContainerAllowVScroll, out ItemContainerAllowVScrollProperty, true, (x, oldValue, newValue) => x.UpdateChildProperties(child => ScrollPanelAggregator.SetAllowVScroll((DependencyObject)child, newValue)))
                .Register(x => x.ItemContainerAllowHScroll, out ItemContainerAllowHScrollProperty, true, (x, oldValue, newValue) => x.UpdateChildProperties(child => ScrollPanelAggregator.SetAllowHScroll((DependencyObject)child, newValue)));
        }
        /// <summary>
        /// The items-source accessor and its expression form go straight to the base class.
        /// </summary>
        protected ItemsContainersPanelBase(Func<object, IList> getItemsSource, Expression<Func<object, IList>> itemsSourcePropertyName) : base(getItemsSource, itemsSourcePropertyName) {
        }
        /// <summary>
        /// Unlike the derived overrides, this one sets the scroll flags before calling the base, so
        /// the base initialisation already sees them on the child. The item style and templates are
        /// assigned afterwards.
        /// </summary>
        protected override void InitChildProperties(TChild child) {
            ScrollPanelAggregator.SetAllowVScroll((DependencyObject)child, ItemContainerAllowVScroll);
            ScrollPanelAggregator.SetAllowHScroll((DependencyObject)child, ItemContainerAllowHScroll);
            base.InitChildProperties(child);
            ((IItemsScrollPanel)child).ItemStyle = ItemContainerItemStyle;
            ((IItemsScrollPanel)child).ItemContentTemplate = ItemContainerItemContentTemplate;
            ((IItemsScrollPanel)child).ItemContentTemplateSelector = ItemContainerItemContentTemplateSelector;
        }
        /// <summary>
        /// Builds the binder for one child and its data. The lambda writes the bound list into the
        /// child's IItemsScrollPanel.ItemsSource.
        /// </summary>
        protected override ItemContainerDataBinder CreateItemDataBinderCore(TChild child, IItemsContainerData data) {
            // Casting through object lets the interface cast compile whatever static type the
            // binder gives the lambda's first parameter.
            return new ItemContainerDataBinder(child, data, (x, v) => ((IItemsScrollPanel)(object)x).ItemsSource = v, false);
        }
    }
}
