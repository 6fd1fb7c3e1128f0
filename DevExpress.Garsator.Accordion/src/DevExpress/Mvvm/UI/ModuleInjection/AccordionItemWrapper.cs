/*
 * Adapts an AccordionItem to the module-injection selector and items-control interfaces. An item's
 * children are selected through the AccordionControl that owns it, found through the item's
 * AccordionView.CurrentView attached property. A nested controller binds to that control, follows
 * it as the view or control changes, and relays its SelectedItemChanged to Select, which accepts
 * only objects found in this item's ItemsSource.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using DevExpress.Mvvm.POCO;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Accordion;
using DevExpress.Garsator.Core;

namespace DevExpress.Mvvm.UI.ModuleInjection {
    public class AccordionItemWrapper : ISelectorWrapper<AccordionItem>, IItemsControlWrapper<AccordionItem>, ITargetWrapper<AccordionItem> {
        AccordionItem target;
        object selectedItem;
        AccordionItemSelectionController selectionController;
        public AccordionItem Target {
            get { return target; }
            set {
                if(target == value) return;
                AccordionItem oldTarget = target;
                target = value;
                OnTargetChanged(oldTarget, target);
            }
        }

        public object ItemsSource {
            get { return Target.ItemsSource; }
            set { Target.ItemsSource = (IEnumerable)value; }
        }
        public DataTemplate ItemTemplate {
            get { return Target.ItemTemplate; }
            set { Target.ItemTemplate = value; }
        }
        public DataTemplateSelector ItemTemplateSelector {
            get { return Target.ItemTemplateSelector; }
            set { Target.ItemTemplateSelector = value; }
        }
        public object SelectedItem {
            get { return selectedItem; }
            set {
                if(selectedItem == value) return;
                object oldValue = selectedItem;
                selectedItem = value;
                OnSelectedItemChanged(oldValue, selectedItem);
            }
        }

        public event EventHandler SelectionChanged;

        protected virtual void OnTargetChanged(AccordionItem oldTarget, AccordionItem newTarget) {
            // The old controller is unhooked and disposed even when the new target is null, so an
            // item no longer wrapped stops forwarding selection.
            if(selectionController != null) {
                selectionController.SelectedItemChanged -= OnAccordionControlSelectedItemChanged;
                selectionController.Dispose();
            }
            if(newTarget != null) {
                selectionController = new AccordionItemSelectionController(newTarget);
                selectionController.SelectedItemChanged += OnAccordionControlSelectedItemChanged;
            }
        }
        protected virtual void OnSelectedItemChanged(object oldValue, object newValue) {
            // When the item is not yet in a view with a control, the selection is only stored
            // locally, and SelectionChanged is still raised.
            AccordionView view = AccordionView.GetCurrentView(Target);
            if(view != null && view.Accordion != null)
                view.Accordion.SelectedItem = newValue;
            if(SelectionChanged != null)
                SelectionChanged(this, EventArgs.Empty);
        }
        void OnAccordionControlSelectedItemChanged(object sender, ValueChangedEventArgs<object> e) {
            Select(e.NewValue);
        }
        private void Select(object item) {
            if(!(ItemsSource is IEnumerable)) return;
            // For an ICollectionView the membership test uses its SourceCollection, so items the
            // view filters out still count as members.
            IEnumerable ieItemsSource = ItemsSource is ICollectionView ? ((ICollectionView)ItemsSource).SourceCollection : (IEnumerable)ItemsSource;
            if(item != null && ieItemsSource.OfType<object>().Contains(item))
                SelectedItem = item;
            else if(selectedItem != null) {
                selectedItem = null;
                if(SelectionChanged != null)
                    SelectionChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// A DependencyObject so that a binding can track the owning control through the item's
        /// current view and report each change to OnAccordionChanged.
        /// </summary>
        class AccordionItemSelectionController : DependencyObject {
            public static readonly DependencyProperty AccordionProperty;
            static AccordionItemSelectionController() {
                DependencyPropertyRegistrator<AccordionItemSelectionController>.New()
                    .Register(x => x.Accordion, out AccordionProperty, (AccordionControl)null,
                        (x, oldValue, newValue) => x.OnAccordionChanged(oldValue, newValue));
            }
            public AccordionItemSelectionController(AccordionItem item) {
                // The path first resolves the item's CurrentView attached property and then that
                // view's property registered as AccordionView.AccordionProperty, so the value
                // changes when either the view or its control changes.
                Binding binding = new Binding {
                    Path = new PropertyPath("(0)." + AccordionView.AccordionProperty.Name, AccordionView.CurrentViewProperty),
                    Source = item,
                    Mode = BindingMode.OneWay
                };
                BindingOperations.SetBinding(this, AccordionProperty, binding);
            }
            public AccordionControl Accordion {
                get { return (AccordionControl)GetValue(AccordionProperty); }
                set { SetValue(AccordionProperty, value); }
            }
            public event ValueChangedEventHandler<object> SelectedItemChanged;

            public void Dispose() {
                // Setting a local null replaces the one-way binding and fires OnAccordionChanged,
                // which removes the handler from the control.
                Accordion = null;
            }
            void OnAccordionChanged(AccordionControl oldValue, AccordionControl newValue) {
                // Moves the subscription from the old control to the new one, so only the current
                // owner's selection is relayed.
                if(oldValue != null)
                    oldValue.SelectedItemChanged -= OnSelectedItemChanged;
                if(newValue != null)
                    newValue.SelectedItemChanged += OnSelectedItemChanged;
            }
            void OnSelectedItemChanged(object sender, AccordionSelectedItemChangedEventArgs e) {
                if(SelectedItemChanged != null)
                    SelectedItemChanged(this, new ValueChangedEventArgs<object>(e.OldItem, e.NewItem));
            }
        }
    }
}
