/*
 * Static helpers shared by AccordionControl, its AccordionView and the AccordionItem containers.
 * Several predicates classify the control's mode from ItemsSource, ChildrenPath or
 * ChildrenSelector, ExpandMode and the view mode, and other code branches on them. Binding helpers
 * make the view copy the accordion's settings, and make each item read its settings through the
 * view attached to it. The collapsed and navigation-pane helpers edit the collapsed items
 * collection and the selected collapsed items list, placing the summary item at the top or bottom.
 * They also track why the popup opened through the accordion's popupOpenReason field and drive
 * one-shot dispatcher timers. Home/End navigation walks items with
 * AccordionSingleItemSelectionHelper.FindNextItem and queues a retry when a container has not been
 * generated yet.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Threading;
using DevExpress.Mvvm.Native;
using DevExpress.Garsator.Accordion.Native;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Editors.Helpers;
using DevExpress.Garsator.Core.Native;

namespace DevExpress.Garsator.Accordion.Utils {
    static class AccordionHelper {
        /// <summary>
        /// Share of the usable collapsed height that popup items may fill; CalculateMaxVisibleItems
        /// applies it before dividing by the item height.
        /// </summary>
        private const double overflowItemsSummaryHeightRatio = 0.4;
        /// <summary>
        /// Unbound means items were added directly rather than generated from ItemsSource.
        /// </summary>
        public static bool IsUnboundMode(this ItemsControl itemsControl) {
            return itemsControl.ItemsSource == null;
        }
        public static bool IsUnboundMode(this AccordionControl accordion) {
            return accordion.ItemsSource == null;
        }
        /// <summary>
        /// True when ItemsSource is set but neither ChildrenPath nor ChildrenSelector is, so child
        /// items must come from hierarchical templates.
        /// </summary>
        public static bool IsHierarchicalDataTemplateMode(this AccordionControl accordion) {
            return !accordion.IsUnboundMode() && !accordion.IsChildrenGeneratorMode();
        }
        public static bool IsChildrenGeneratorMode(this AccordionControl accordion) {
            return accordion.ChildrenPath != null || accordion.ChildrenSelector != null;
        }
        /// <summary>
        /// True for ExpandMode.Multiple and Single, false otherwise.
        /// </summary>
        public static bool IsSingleCollapseMode(this AccordionControl accordion) {
            return accordion.ExpandMode == ExpandMode.Multiple || accordion.ExpandMode == ExpandMode.Single;
        }
        /// <summary>
        /// True for ExpandMode.SingleOrNone and Single, false otherwise.
        /// </summary>
        public static bool IsSingleExpandMode(this AccordionControl accordion) {
            return accordion.ExpandMode == ExpandMode.SingleOrNone || accordion.ExpandMode == ExpandMode.Single;
        }
        /// <summary>
        /// All three conditions must hold: single selection mode, sub-item selection unit (after
        /// the navigation pane override) and root items shown as groups.
        /// </summary>
        public static bool IsSingleItemSelection(this AccordionControl accordion) { 
            return accordion.SelectionMode == SelectionMode.Single && accordion.GetActualSelectionUnit() == SelectionUnit.SubItem && 
                accordion.RootItemDisplayMode == RootItemDisplayMode.Group;
        }
        /// <summary>
        /// The navigation pane forces SubItem whatever SelectionUnit holds.
        /// </summary>
        public static SelectionUnit GetActualSelectionUnit(this AccordionControl accordion) {
            if (accordion.ActualViewMode == AccordionViewMode.NavigationPane)
                return SelectionUnit.SubItem;
            return accordion.SelectionUnit;
        }
        public static void BindViewToAccordion(AccordionControl accordion, AccordionView view) {
            // Each of these properties is bound to the same property on the accordion, so the view
            // mirrors the accordion's appearance and scrolling settings. Both content alignment
            // properties are included, so item content follows the accordion.
            IEnumerable<Tuple<DependencyProperty, DependencyProperty>> dependencyPropertyWrappers = new DependencyProperty[] {
                Control.ForegroundProperty,
                Control.BackgroundProperty,
                Control.BorderBrushProperty,
                Control.BorderThicknessProperty,
                Control.PaddingProperty,
                Control.HorizontalContentAlignmentProperty,
                Control.VerticalContentAlignmentProperty,
                VirtualizingStackPanel.IsVirtualizingProperty,
                VirtualizingStackPanel.VirtualizationModeProperty,
                ScrollBarExtensions.ScrollBarModeProperty,
                ScrollViewer.HorizontalScrollBarVisibilityProperty,
                ScrollViewer.VerticalScrollBarVisibilityProperty,
                ScrollViewer.PanningModeProperty
            }.Select(x => Tuple.Create(x, x));

            // Unlike the list above, where source and target are the same property, these pairs
            // map the view's ItemsControl property to a separate AccordionControl property.
            Tuple<DependencyProperty, DependencyProperty>[] itemsPropertyWrappers = new Tuple<DependencyProperty, DependencyProperty>[] {
                Tuple.Create(ItemsControl.ItemTemplateProperty, AccordionControl.ItemTemplateProperty),
                Tuple.Create(ItemsControl.ItemTemplateSelectorProperty, AccordionControl.ItemTemplateSelectorProperty),
                Tuple.Create(ItemsControl.ItemContainerStyleProperty, AccordionControl.ItemContainerStyleProperty),
                Tuple.Create(ItemsControl.ItemContainerStyleSelectorProperty, AccordionControl.ItemContainerStyleSelectorProperty),
                Tuple.Create(ItemsControl.DisplayMemberPathProperty, AccordionControl.DisplayMemberPathProperty)
            };

            // Item1 is the target property on the view; Item2 names the property read from the
            // accordion.
            foreach(Tuple<DependencyProperty, DependencyProperty> wrapper in dependencyPropertyWrappers.Concat(itemsPropertyWrappers)) {
                Binding binding = new Binding() {
                    Path = new PropertyPath(wrapper.Item2),
                    Source = accordion
                };
                view.SetBinding(wrapper.Item1, binding);
            }
        }
        /// <summary>
        /// Ctrl held selects the accordion's ControlTabNavigation setting; otherwise its
        /// TabNavigation setting is used.
        /// </summary>
        public static KeyboardNavigationMode GetNavigationMode(this AccordionControl accordion) {
            if (ModifierKeysHelper.IsCtrlPressed(ModifierKeysHelper.GetKeyboardModifiers()))
                return KeyboardNavigation.GetControlTabNavigation(accordion);
            return KeyboardNavigation.GetTabNavigation(accordion);
        }
        /// <summary>
        /// Returns null when the container is not hosted by any ItemsControl; otherwise asks the
        /// owner's generator for the item behind it.
        /// </summary>
        public static object GetItemFromContainer(this AccordionItem container) {
            ItemsControl owner = ItemsControl.ItemsControlFromItemContainer(container);
            if(owner == null) return null;
            return owner.ItemContainerGenerator.ItemFromContainer(container);
        }
        /// <summary>
        /// Filter predicate: an item is rejected when it is the very data item of the owning
        /// AccordionItem, so no container lists itself among its own children. Owners that are not
        /// AccordionItem, such as the view, accept every item.
        /// </summary>
        public static bool CyclingFilter(ItemsControl owner, object item) {
            AccordionItem ownerContainer = owner as AccordionItem;
            return ownerContainer == null || GetItemFromContainer(ownerContainer) != item;
        }
        public static void SetViewBinding(this AccordionItem item, DependencyProperty itemProperty, DependencyProperty viewProperty) {
            SetViewBinding(item, itemProperty, viewProperty.Name);
        }
        /// <summary>
        /// Builds the path Accordion.&lt;name&gt;, so the item reads an accordion property through
        /// the view's Accordion property.
        /// </summary>
        public static void SetAccordionBinding(this AccordionItem item, DependencyProperty itemProperty, DependencyProperty accordionProperty) {
            SetViewBinding(item, itemProperty, string.Format("{0}.{1}", AccordionView.AccordionProperty.Name, accordionProperty.Name));
        }
        /// <summary>
        /// "(0)" stands for the first path parameter, the attached
        /// AccordionView.CurrentViewProperty read from the bound item. For a view property named
        /// Foo the path becomes "(0).Foo"; for an accordion property it becomes
        /// "(0).Accordion.Foo".
        /// </summary>
        private static PropertyPath CreateCurrentViewPropertyPath(string path) {
            return new PropertyPath("(0)." + path, AccordionView.CurrentViewProperty);
        }
        private static void SetViewBinding(AccordionItem item, DependencyProperty itemProperty, string viewPropertyPath) {
            // The source is the item itself, which holds the CurrentView attached value. The
            // fallback gives the item property its metadata default while no view is attached or
            // the path cannot resolve. OneWay keeps the item from writing back to the view or
            // accordion.
            var binding = new Binding() {
                Path = CreateCurrentViewPropertyPath(viewPropertyPath),
                RelativeSource = RelativeSource.Self,
                FallbackValue = itemProperty.DefaultMetadata.DefaultValue,
                Mode = BindingMode.OneWay,
            };
            BindingOperations.SetBinding(item, itemProperty, binding);
        }
        /// <summary>
        /// Lazily filters RootItems by the controller's expanded state; it is re-evaluated on each
        /// enumeration.
        /// </summary>
        public static IEnumerable<object> GetExpandedRootItems(this AccordionDataController dataController) {
            return dataController.RootItems.Where(x => dataController.GetIsExpanded(x));
        }
        public static void UpdateFilter(this ItemsControl itemsControl, Func<ItemsControl, object, bool> filterPredicate) {
            GuardHelper.ArgumentNotNull(filterPredicate, "filterPredicate");
            // No filter is installed when the collection cannot filter or the view or item
            // disallows filtering; any existing filter is left as it is.
            if(!itemsControl.Items.CanFilter || !AllowFiltering(itemsControl)) return;
            // The Items collection holds the filter delegate, so a weak reference keeps that
            // delegate from keeping the control alive. Once the control is collected, the filter
            // rejects every item.
            var itemsControlReference = new WeakReference(itemsControl);
            if(filterPredicate != null)
                itemsControl.Items.Filter = delegate(object item) {
                    return itemsControlReference.IsAlive && filterPredicate((ItemsControl)itemsControlReference.Target, item);
                };
        }
        /// <summary>
        /// AccordionItem and AccordionView each decide through their own AllowFiltering; any other
        /// ItemsControl always allows filtering.
        /// </summary>
        private static bool AllowFiltering(ItemsControl itemsControl) {
            AccordionView view = itemsControl as AccordionView;
            AccordionItem accordionItem = itemsControl as AccordionItem;
            if(accordionItem != null) return accordionItem.AllowFiltering();
            return view == null || view.AllowFiltering();
        }
        /// <summary>
        /// An existing ICollectionView is returned unchanged; any other sequence is wrapped in a
        /// view from a new CollectionViewSource.
        /// </summary>
        public static System.Collections.IEnumerable CreateCollectionViewWrapper(System.Collections.IEnumerable itemsSource) {
            if (itemsSource is System.ComponentModel.ICollectionView)
                return itemsSource;
            System.Windows.Data.CollectionViewSource wrapper = new System.Windows.Data.CollectionViewSource();
            wrapper.Source = itemsSource;
            return wrapper.View;
        }
        /// <summary>
        /// Looks up a single property name, case-sensitive, through TypeDescriptor; nested dotted
        /// paths are not followed. A missing property and a property holding null both return null.
        /// </summary>
        public static object GetPropertyValue(object item, string path) {
            PropertyDescriptor descriptor = TypeDescriptor.GetProperties(item).Find(path, false);
            if (descriptor == null) return null;
            return descriptor.GetValue(item);
        }
        /// <summary>
        /// The filter is removed while the action runs so it sees every item, and the same
        /// predicate is then restored. Collections that cannot filter keep theirs untouched.
        /// </summary>
        public static void DoActionWithoutFilter(this ItemCollection collection, Action<ItemCollection> action) {
            Predicate<object> filter = collection.Filter;
            if(collection.CanFilter)
                collection.Filter = null;
            if (action != null)
                action(collection);
            if(collection.CanFilter)
                collection.Filter = filter;
        }
        public static int CalculateMaxVisibleItems(AccordionControl accordion, Func<AccordionControl, double> getAccordionHeight, double splitterHeight, double popupMenuButtonHeight, double itemHeight, int maxVisibleItems, int? interactiveVisibleItems = null) {
            // A negative officeBarMaxVisibleItems on the accordion means no limit, which is
            // represented as Int32.MaxValue.
            int officeBarMaxVisibleItems = accordion != null && accordion.officeBarMaxVisibleItems > -1 ? accordion.officeBarMaxVisibleItems : Int32.MaxValue;
            int maxItems = Math.Min(officeBarMaxVisibleItems, maxVisibleItems);
            // With no accordion or an expanded one, only the two count limits apply; height does
            // not matter.
            if(accordion == null || accordion.IsExpanded)
                return maxItems;
            // Collapsed: take the usable height after the splitter and popup menu button, scale it
            // by 0.4 and truncate the division by item height. Example: height 500, splitter 10,
            // button 40, item 30 gives 450 × 0.4 / 30 = 6. A non-positive item height gives no
            // limit.
            int maxVisibleItemsPopupCount = itemHeight > 0 ? (int)((getAccordionHeight(accordion) - splitterHeight - popupMenuButtonHeight) * overflowItemsSummaryHeightRatio / itemHeight) : Int32.MaxValue;
            // A result of 0 or less, as happens when the accordion is very short, is treated as no
            // limit instead of hiding every item. Continuing the example with maxItems 10 gives
            // min(10, 6) = 6.
            int maxVisibleItemsPopup = Math.Min(maxItems, maxVisibleItemsPopupCount > 0 ? maxVisibleItemsPopupCount : Int32.MaxValue);
            if(!interactiveVisibleItems.HasValue)
                return maxVisibleItemsPopup;
            // An interactive count, such as one set by dragging, can only lower the limit further:
            // with 4 the result is min(4, 6) = 4.
            return Math.Min(interactiveVisibleItems.Value, maxVisibleItemsPopup);
        }
        public static void UpdateSummaryItemPosition(ObservableCollection<object> collection, object summaryCollapsedItem, AccordionControl accordion) {
            SummaryItemPosition position = GetActualSummaryItemPosition(accordion);
            int currentPosition = collection.IndexOf(summaryCollapsedItem);
            // Four cases: position None while present removes the item; a position while present
            // moves it to the last or first index; a position while absent inserts it at the end
            // or start; None while absent does nothing.
            if(position == SummaryItemPosition.None && currentPosition != -1)
                collection.Remove(summaryCollapsedItem);
            else if(position != SummaryItemPosition.None && currentPosition != -1)
                collection.Move(currentPosition, position == SummaryItemPosition.Bottom ? collection.Count() - 1 : 0);
            else if(position != SummaryItemPosition.None && currentPosition == -1)
                collection.Insert(position == SummaryItemPosition.Bottom ? collection.Count() : 0, summaryCollapsedItem);
        }
        /// <summary>
        /// Acts only in navigation pane ShowItems mode. The selected root item's container, if one
        /// exists, is added to or removed from the collection by its collapsed-mode visibility.
        /// </summary>
        public static void SetSingleCollapsedItem(ObservableCollection<object> collection, AccordionControl accordion) {
            if(!IsNavigationPaneShowItemsMode(accordion)) return;
            accordion.View.Return(x => x.GetActualContainer(accordion.SelectedRootItem), () => null)
                .Do(y => UpdateColapsedItemPosition(collection, y, accordion));
        }
        /// <summary>
        /// The item is removed when forced or when it should not show in collapsed mode. It is
        /// inserted only when it should show, is absent and removal is not forced.
        /// </summary>
        public static void UpdateColapsedItemPosition(ObservableCollection<object> collection, AccordionItem item, AccordionControl accordion, bool forceRemoveItem = false) {
            SummaryItemPosition summaryItemPosition = GetActualSummaryItemPosition(accordion);
            if(forceRemoveItem || !GetActualShowInCollapsedMode(item, accordion)) {
                if(collection.Contains(item))
                    collection.Remove(item);
            }
            // The item goes at the end, except when the summary item sits at the bottom and is
            // present; then it goes just before the last slot. This relies on the summary item
            // already being last. Example: [A, B, Summary] becomes [A, B, item, Summary].
            if(GetActualShowInCollapsedMode(item, accordion) && !collection.Contains(item) && !forceRemoveItem)
                collection.Insert(summaryItemPosition != SummaryItemPosition.Bottom || GetSummaryItem(collection, accordion) == null ? collection.Count() : collection.Count() - 1, item);
        }
        /// <summary>
        /// Runs only while the popup is open because of hover.
        /// </summary>
        public static void UpdateSelectedItemsOnHover(AccordionControl accordion, object popupInitialItem) {
            DoOnMouseHover(accordion, new Action(() => {
                var clickedItems = popupInitialItem.YieldToArray().ToList();
                // Select replaces the selection with this single item; any other click action
                // appends it unless it is already selected.
                if(accordion.CollapsedItemClickAction == CollapsedItemClickAction.Select)
                    accordion.SelectedCollapsedItems = clickedItems;
                else {
                    var oldItems = accordion.SelectedCollapsedItems.Return(x => x, () => new List<object>());
                    if(!oldItems.Contains(popupInitialItem))
                        accordion.SelectedCollapsedItems = oldItems.Concat(clickedItems).ToList();
                }
                // Switching the reason to Select makes later PopupOpenOnHover checks return false,
                // so further hover updates and the leave-window timer stop applying.
                accordion.popupOpenReason = PopupOpenReason.Select;
            }));
        }
        /// <summary>
        /// An empty or null old list yields the first new element.
        /// </summary>
        public static object GetAddedItem(IList<object> oldCollection, IList<object> newCollection) {
            if((oldCollection == null || !oldCollection.Any()) && newCollection != null)
                return newCollection.FirstOrDefault();
            // The new list must be strictly longer; a same-size list returns null even when its
            // contents changed.
            if(newCollection == null || !newCollection.Any() || newCollection.Count() <= oldCollection.Count()) return null;
            // Example: old [A, B] and new [A, B, C] give C.
            return newCollection.Except(oldCollection).FirstOrDefault();
        }
        /// <summary>
        /// Returns the old list unchanged when the added item is not among the available items or
        /// is already present.
        /// </summary>
        public static IList<object> CreateCollectionWithNewAccordionItem(IList<object> oldCollection, IList<object> availableItems, object addedItem, AccordionControl accordion) {
            if(!ItemExists(availableItems, addedItem, accordion) || ItemExists(oldCollection, addedItem, accordion)) 
                return oldCollection;
            // Only summary items carry over, so the result holds at most one non-summary entry.
            // Example: [Summary, X] plus Y becomes [Summary, containerY].
            var newCollection = (oldCollection ?? new List<object>()).Where(x => IsSummaryItem(x, accordion)).ToList();
            
            // Available non-summary entries are AccordionItem containers. In unbound mode the
            // container itself is compared; otherwise its data item is compared.
            var newAccordionItem = availableItems.Where(x => !IsSummaryItem(x, accordion)).First(x => {
                var item = IsUnboundMode(accordion) ? (AccordionItem)x : GetItemFromContainer((AccordionItem)x);
                return item == addedItem;
            });
            newCollection.Add(newAccordionItem);
            return newCollection;
        }
        /// <summary>
        /// Returns the same list instance when the item is absent; otherwise it returns a new list.
        /// </summary>
        public static IList<object> CreateCollectionWithoutItem(IList<object> oldCollection, object removedItem, AccordionControl accordion) {
            IList<object> newCollection = oldCollection;
            if(!ItemExists(oldCollection, removedItem, accordion))
                return newCollection;
            // Removing the summary item drops every summary entry and keeps the rest.
            if(IsSummaryItem(removedItem, accordion))
                return newCollection.Where(x => !IsSummaryItem(x, accordion)).ToList();
            // Summary entries always stay. A removed AccordionItem is matched by container
            // reference; any other object is matched against each container's data item.
            return newCollection.Where(x => IsSummaryItem(x, accordion) || (removedItem is AccordionItem ? (AccordionItem)x != removedItem : GetItemFromContainer((AccordionItem)x) != removedItem)).ToList();
        }
        /// <summary>
        /// The summary item is matched by plain Contains; an AccordionItem is matched among the
        /// container entries; a data item is matched against the data items behind those
        /// containers.
        /// </summary>
        public static bool ItemExists(IList<object> collection, object item, AccordionControl accordion) {
            if(item == null || collection == null) return false;
            if(IsSummaryItem(item, accordion)) return collection.Contains(item);
            if(item is AccordionItem) {
                return collection.Where(x => x is AccordionItem).Contains((AccordionItem)item);
            }
            return collection.Where(x => x is AccordionItem).Select(x => GetItemFromContainer((AccordionItem)x)).Contains(item);
        }
        public static bool SelectedItemsContainsItem(IList<object> selectedItems, object clickedItem) {
            if(selectedItems == null || clickedItem == null) return false;
            return selectedItems.Contains(clickedItem);
        }
        /// <summary>
        /// Requires the Select click action and an item with no children at the given level; the
        /// default level 0 means a root item.
        /// </summary>
        public static bool CanClosePopupOnUnselectedItemClick(AccordionItem item, CollapsedItemClickAction collapsedItemClickAction, int itemLevel = 0) {
            return item != null && collapsedItemClickAction == CollapsedItemClickAction.Select && item.ItemLevel == itemLevel && !item.HasItems;
        }
        /// <summary>
        /// parentItem stays null when the element is outside the selector or has no enclosing
        /// ListBoxEditItem; otherwise the result is that item's DataContext.
        /// </summary>
        public static object GetClickedItem(ListBoxEdit selector, DependencyObject clickedElement, out ListBoxEditItem parentItem) {
            parentItem = null;
            if(!LayoutHelper.IsChildElement(selector, clickedElement))
                return null;
            parentItem = LayoutHelper.FindLayoutOrVisualParentObject<ListBoxEditItem>(clickedElement, false);
            if(parentItem == null) return null;
            return parentItem.DataContext;
        }
        public static object GetClickedItem(ListBoxEdit selector, DependencyObject clickedElement) {
            ListBoxEditItem parentItem;
            return GetClickedItem(selector, clickedElement, out parentItem);
        }
        /// <summary>
        /// In any click action other than Select, only the summary item opens the items popup.
        /// </summary>
        public static bool CanShowItemsPopup(object item, AccordionControl accordion) {
            return accordion.CollapsedItemClickAction == CollapsedItemClickAction.Select || IsSummaryItem(item, accordion);
        }
        public static void DoOnMouseHover(AccordionControl accordion, Action action) {
            if(PopupOpenOnHover(accordion))
                action();
        }
        /// <summary>
        /// A null popup counts as closed, so both checks return false.
        /// </summary>
        public static bool PopupOpenOnHover(AccordionControl accordion) {
            return accordion.popupOpenReason == PopupOpenReason.Hover ? accordion.popup.Return(x => x.IsOpen, () => false) : false;
        }
        public static bool PopupOpenOnSelect(AccordionControl accordion) {
            return accordion.popupOpenReason == PopupOpenReason.Select ? accordion.popup.Return(x => x.IsOpen, () => false) : false;
        }
        /// <summary>
        /// Because StartTimer ignores a running timer, leaving repeatedly does not push the delay
        /// back.
        /// </summary>
        public static void StartTimerOnLeaveWindow(AccordionControl accordion, DispatcherTimer timer, int delay) {
            DoOnMouseHover(accordion, new Action(() => StartTimer(timer, delay)));
        }
        /// <summary>
        /// Root items without a generated container, such as virtualized ones, are skipped.
        /// </summary>
        public static void DoOnRootContainers(AccordionDataController dataController, AccordionView view, Action<AccordionItem> action) {
            if(dataController == null || view == null) return;
            dataController.RootItems.ForEach(rootItem => {
                AccordionItem container = view.GetActualContainer(rootItem);
                container.Do(x => action(x));
            });
        }
        /// <summary>
        /// A null collection or one with no summary item yields null.
        /// </summary>
        public static object GetSummaryItem(IList<object> collection, AccordionControl accordion) {
            return collection.Return(x => x.FirstOrDefault(y => IsSummaryItem(y, accordion)), () => null);
        }
        /// <summary>
        /// Object operator ==, so this is a reference comparison.
        /// </summary>
        public static bool IsSummaryItem(object item, AccordionControl accordion) {
            return item == accordion.SummaryCollapsedItem;
        }
        public static bool IsNavigationPaneSelectMode(this AccordionControl accordion) {
            return accordion.ActualViewMode == AccordionViewMode.NavigationPane && accordion.CollapsedItemClickAction == CollapsedItemClickAction.Select;
        }
        public static bool IsNavigationPaneShowItemsMode(AccordionControl accordion) {
            return accordion.ActualViewMode == AccordionViewMode.NavigationPane && accordion.CollapsedItemClickAction == CollapsedItemClickAction.ShowItems;
        }
        /// <summary>
        /// Navigation pane ShowItems mode hides the summary item whatever SummaryItemPosition
        /// holds.
        /// </summary>
        private static SummaryItemPosition GetActualSummaryItemPosition(AccordionControl accordion) {
            if(IsNavigationPaneShowItemsMode(accordion)) return SummaryItemPosition.None;
            return accordion.SummaryItemPosition;
        }
        public static void MoveContent(ContentControl source, ContentControl target) {
            // Existing target content is never replaced.
            if(target.Content != null) return;
            object content = source.Content;
            // A UIElement can have only one logical parent, so the source must release the content
            // before the target takes it.
            source.Content = null;
            target.Content = content;
        }
        /// <summary>
        /// Clones by serializing the element to XAML with XamlWriter and parsing it back.
        /// </summary>
        public static UIElement CloneUIElement(UIElement element) {
            string xamlCode = XamlWriter.Save(element);
            System.IO.StringReader stringReader = new System.IO.StringReader(xamlCode);
            System.Xml.XmlReader reader = System.Xml.XmlReader.Create(stringReader);
            try {
                // A parse failure or a result that is not a UIElement returns null; exceptions
                // from XamlWriter.Save are outside the try and propagate.
                return (UIElement)System.Windows.Markup.XamlReader.Load(reader);
            } catch {
                return null;
            }
        }
        /// <summary>
        /// Sub-items, or any item without an accordion, use ShowInCollapsedMode as is.
        /// </summary>
        public static bool GetActualShowInCollapsedMode(this AccordionItem item, AccordionControl accordion) {
            if(item.ItemLevel > 0 || accordion == null) return item.ShowInCollapsedMode;
            // A root item shows when it shows sub-items under the Select click action, or when it
            // opts in and the view is not a navigation pane. In a navigation pane, only the first
            // condition can make a root item show.
            return (item.ItemVisibilityMode == ItemVisibilityMode.ShowSubItems && accordion.CollapsedItemClickAction == CollapsedItemClickAction.Select) || (item.ShowInCollapsedMode && accordion.ActualViewMode != AccordionViewMode.NavigationPane);
        }
        /// <summary>
        /// Returns null outside navigation pane Select mode, so callers can apply their own rule.
        /// Root items return false.
        /// </summary>
        public static bool? KeepItemOnNavigationPaneSelectMode(AccordionItem accordionItem, AccordionControl accordion, AccordionDataController dataController) {
            if(!IsNavigationPaneSelectMode(accordion))
                return null;
            if(accordionItem.ItemLevel == 0)
                return false;
            object item = accordion.IsUnboundMode() ? accordionItem : GetItemFromContainer(accordionItem);
            // A sub-item is kept when the first entry GetAncestors returns for it is the selected
            // root item.
            return accordion.SelectedRootItem == dataController.GetAncestors(item, false).First();
        }
        public static DispatcherTimer CreateOneShotTimer(Action tickAction) {
            DispatcherTimer timer = new DispatcherTimer();
            // The timer stops itself before running the action, so each Start yields exactly one
            // tick.
            timer.Tick += delegate(object d, EventArgs e) {
                ((DispatcherTimer)d).Stop();
                tickAction();
            };
            return timer;
        }
        /// <summary>
        /// A running timer keeps its interval and is not restarted.
        /// </summary>
        public static void StartTimer(DispatcherTimer timer, int interval) {
            if(timer.IsEnabled) return;

            timer.Interval = TimeSpan.FromMilliseconds(interval);
            timer.Start();
        }
        public static void StopTimer(DispatcherTimer timer) {
            timer.Stop();
        }
        /// <summary>
        /// Root items can be navigated to when they are displayed as items or when the selection
        /// unit includes root items.
        /// </summary>
        public static bool AllowRootItemsNavigation(AccordionControl accordion) {
            return accordion.RootItemDisplayMode == RootItemDisplayMode.Item || accordion.GetActualSelectionUnit() == SelectionUnit.SubItemOrRootItem;
        }
        /// <summary>
        /// Home walks forward; every other key, such as End, walks backward.
        /// </summary>
        public static EnumeratorDirection GetNavigationDirection(Key key) {
            return key == Key.Home ? EnumeratorDirection.Forward : EnumeratorDirection.Backward;
        }
        /// <summary>
        /// Walks from currentItem toward the first or last navigable item and navigates to the
        /// first one whose container accepts navigation.
        /// </summary>
        public static void NavigateFirstLastItem(object currentItem, object initItem, EnumeratorDirection direction, AccordionControl accordion, AccordionDataController dataController) {
            object item = currentItem;
            bool allowRootItemsNavigation = AllowRootItemsNavigation(accordion);
            while(item != null) {
                if (accordion.CanNavigateToItem(item, dataController)){
                    AccordionItem container = accordion.View.GetActualContainer(item);
                    // The container has not been generated yet, for example when it is
                    // virtualized. The walk is queued on the view to resume from this item and
                    // then stops.
                    if(container == null) {
                        accordion.View.EnqueueAction(new NavigateFirstLastItemAction(accordion, item, initItem, direction, dataController));
                        return;
                    }
                    if(container.CanNavigateTo()) {
                        accordion.NavigateToItemCore(item);
                        // After a forward walk the first root item is scrolled into view; after a
                        // backward walk initItem is.
                        accordion.BringItemIntoView(direction == EnumeratorDirection.Forward ? dataController.RootItems.First() : initItem);
                        return;
                    }
                }
                object oldItem = item;
                item = AccordionSingleItemSelectionHelper.FindNextItem(dataController, item, direction == EnumeratorDirection.Backward, allowRootItemsNavigation);
                // Stops at the end of the sequence. Walking backward without root navigation, it
                // also stops once the next item falls outside the root that held the previous
                // item.
                if (item == null || item != null && direction == EnumeratorDirection.Backward && !allowRootItemsNavigation && 
                    !AccordionSingleItemSelectionHelper.IsRootContainsNewItem(dataController, item, oldItem))
                    break;
                // Scrolling each navigable candidate into view lets its container be generated
                // before the next pass checks it.
                if (accordion.CanNavigateToItem(item, dataController))
                    accordion.BringItemIntoView(item);
            }
        }
        /// <summary>
        /// Forward returns initItem unchanged. Backward steps back, including root items, until an
        /// item whose ancestors are all expanded and so visible.
        /// </summary>
        public static object FindFocusableItem(object initItem, EnumeratorDirection direction, AccordionControl accordion, AccordionDataController dataController) {
            if (direction == EnumeratorDirection.Forward)
                return initItem;
            object item = initItem;
            do {
                bool isVisible = dataController.GetAncestors(item, false).All(x => dataController.GetIsExpanded(x));
                if (isVisible) {
                    break;
                }
                item = AccordionSingleItemSelectionHelper.FindNextItem(dataController, item, true, true);
            } while (item != null);

            // When no visible item is found, or the found one cannot be navigated to, initItem is
            // returned.
            if(item == null)
                return initItem;
            if(!accordion.CanNavigateToItem(item, dataController))
                return initItem;
            return item;
        }
        /// <summary>
        /// Non-root items are always allowed; root items need AllowRootItemsNavigation.
        /// </summary>
        private static bool CanNavigateToItem(this AccordionControl accordion, object item, AccordionDataController dataController) {
            return !dataController.RootItems.Contains(item) || AllowRootItemsNavigation(accordion);
        }
        /// <summary>
        /// Stored in the accordion's popupOpenReason field; Hover enables the hover-only actions,
        /// and Select turns them off.
        /// </summary>
        public enum PopupOpenReason {
            Select,
            Hover
        }
    }
}
