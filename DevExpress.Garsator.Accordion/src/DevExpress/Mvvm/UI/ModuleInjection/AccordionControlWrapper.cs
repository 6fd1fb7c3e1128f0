/*
 * Adapts an AccordionControl to the module-injection selector and items-control interfaces. Items
 * properties pass straight through to the control, while the selection is held in a local field
 * and pushed to the control's SelectedItem in Accordion view mode or to SelectedRootItem
 * otherwise. The control's two selection events come back through Select, each one honoured only
 * in its matching view mode, so the wrapper follows whichever selection the current mode shows.
 */
using System;
using System.Collections;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Accordion;
using DevExpress.Garsator.Core;

namespace DevExpress.Mvvm.UI.ModuleInjection {
    public class AccordionControlWrapper : ISelectorWrapper<AccordionControl>, IItemsControlWrapper<AccordionControl>, ITargetWrapper<AccordionControl> {
        AccordionControl target;
        object selectedItem;
        public AccordionControl Target {
            get { return target; }
            set {
                // Assigning the same control again is ignored; a new control moves both event
                // subscriptions from the old one.
                if(target == value) return;
                AccordionControl oldTarget = target;
                target = value;
                OnTargetChanged(oldTarget, target);
            }
        }

        /// <summary>
        /// These pass-through members dereference Target directly, so Target has to be set before
        /// they are used.
        /// </summary>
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
                // When the control echoes a selection made here, Select assigns the same object
                // and the reference check stops the round trip.
                if(selectedItem == value) return;
                object oldValue = selectedItem;
                selectedItem = value;
                OnSelectedItemChanged(oldValue, selectedItem);
            }
        }
        public event EventHandler SelectionChanged;

        protected virtual void OnTargetChanged(AccordionControl oldTarget, AccordionControl newTarget) {
            if(oldTarget != null) {
                oldTarget.SelectedItemChanged -= OnTargetSelectedItemChanged;
                oldTarget.SelectedRootItemChanged -= OnTargetSelectedRootItemChanged;
            }
            if(newTarget != null) {
                newTarget.SelectedItemChanged += OnTargetSelectedItemChanged;
                newTarget.SelectedRootItemChanged += OnTargetSelectedRootItemChanged;
            }
        }
        protected virtual void OnSelectedItemChanged(object oldValue, object newValue) {
            // Accordion mode selects any item; every other view mode selects a root item instead.
            if(Target.ViewMode == AccordionViewMode.Accordion) Target.SelectedItem = newValue;
            else Target.SelectedRootItem = newValue;
            if(SelectionChanged != null)
                SelectionChanged(this, EventArgs.Empty);
        }

        void OnTargetSelectedItemChanged(object sender, AccordionSelectedItemChangedEventArgs e) {
            // Ignores the event kind that does not match the current view mode, so only one of the
            // two events updates the wrapper.
            if(Target.ViewMode != AccordionViewMode.Accordion) return;
            Select(e.NewItem);
        }
        void OnTargetSelectedRootItemChanged(object sender, AccordionSelectedRootItemChangedEventArgs e) {
            if(Target.ViewMode != AccordionViewMode.NavigationPane) return;
            Select(e.NewItem);
        }
        /// <summary>
        /// A control item not found in ItemsSource, or a null item, clears the wrapper's selection
        /// instead of selecting an object the module system does not own; the control keeps its own.
        /// </summary>
        private void Select(object item) {
            // A null or non-enumerable ItemsSource leaves the wrapper's selection untouched.
            if(!(ItemsSource is IEnumerable)) return;
            if(item != null && ((IEnumerable)ItemsSource).OfType<object>().Contains(item))
                SelectedItem = item;
            else if(selectedItem != null) {
                // The field is cleared directly, bypassing OnSelectedItemChanged, so the control's
                // own selection is not reset while SelectionChanged still fires.
                selectedItem = null;
                if(SelectionChanged != null)
                    SelectionChanged(this, EventArgs.Empty);
            }
        }
    }
}
