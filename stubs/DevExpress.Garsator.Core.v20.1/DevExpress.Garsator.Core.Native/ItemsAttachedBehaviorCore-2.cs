// Stand-in for the control suite's items attached behavior core (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Core.Native {
    public static class ItemsAttachedBehaviorCore<TOwner, TItem> where TOwner : DependencyObject where TItem : DependencyObject {
        public static void OnItemsSourcePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e, DependencyProperty itemsAttachedBehaviorProperty, DependencyProperty itemTemplateProperty, DependencyProperty itemTemplateSelectorProperty, DependencyProperty itemContainerStyleProperty, Func<TOwner, IList> getTargetFunction, Func<object, TItem> createItemDelegate, Action<int, object> insertItemAction, Action<TItem> removeItemAction, ISupportInitialize supportInitialize, Action<TItem, object> linkItemWithSource, bool useDefaultTemplateSelector, bool useDefaultTemplateValidation, Func<object, DataTemplate> getDefaultTemplate, bool setItemDataContext) { }
        public static void OnItemsSourcePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e, DependencyProperty itemsAttachedBehaviorProperty, DependencyProperty itemTemplateProperty, DependencyProperty itemTemplateSelectorProperty, DependencyProperty itemContainerStyleProperty, Func<TOwner, IList> getTargetFunction, Func<object, TItem> createItemDelegate) { }
        public static void OnItemsGeneratorTemplatePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e, DependencyProperty itemsAttachedBehaviorProperty) { }
    }
}
