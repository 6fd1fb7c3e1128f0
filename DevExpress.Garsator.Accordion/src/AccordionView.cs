/*
 * Hosts the items of an owning AccordionControl in a TreeView whose containers are AccordionItem
 * instances. Expansion, selection and level are copied from the control onto a container when it
 * is prepared or refreshed, and the user's expand and collapse actions are written back to the
 * control. Containers are found by walking an item's ancestors through nested generators, so
 * lookups return null until every level along the path has been generated. Focusing and bringing
 * items into view are queued on an ImmediateActionsManager when they cannot finish at once, and
 * the queue runs after each layout pass. Items the control does not yet accept are held until
 * OnHierarchyChanged retries them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Editors.Helpers;
using DevExpress.Garsator.Accordion.Native;
using DevExpress.Garsator.Accordion.Utils;
using DevExpress.Mvvm;
using System.Windows.Data;
using DevExpress.Mvvm.POCO;
using DevExpress.Mvvm.Native;
using System.Reflection;
using System.Collections;
using DevExpress.Mvvm.UI;
using DevExpress.Mvvm.UI.Native;

namespace DevExpress.Garsator.Accordion {
    using FilterPredicateType = Func<ItemsControl, object, bool>;
    using ScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility;
    [TemplatePart(Name = PART_ScrollViewer, Type = typeof(ScrollViewer))]
    public class AccordionView : System.Windows.Controls.TreeView, IVirtualizingPanelOwner {
        const string PART_ScrollViewer = "PART_ScrollViewer";
        #region Dependency Properties
        /// <summary>
        /// Inherited attached value, so the view and every element below it can read the view that
        /// hosts them; only AccordionItem reacts when it changes.
        /// </summary>
        static readonly DependencyPropertyKey CurrentViewPropertyKey = DependencyProperty.RegisterAttachedReadOnly("CurrentView", typeof(AccordionView), typeof(AccordionView), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits, OnCurrentViewChanged));
        public static readonly DependencyProperty CurrentViewProperty = CurrentViewPropertyKey.DependencyProperty;
        /// <summary>
        /// Private; OnApplyTemplate binds it to ThemeManager.IsTouchEnabled on the nearest
        /// AccordionControl ancestor, and each change is passed on through UpdateIsTouchEnabled.
        /// </summary>
        [IgnoreDependencyPropertiesConsistencyChecker]
        static readonly DependencyProperty IsTouchProperty = DependencyProperty.Register("IsTouch", typeof(bool), typeof(AccordionView), new FrameworkPropertyMetadata(false, (d, e) => ((AccordionView)d).UpdateIsTouchEnabled()));
        [IgnoreDependencyPropertiesConsistencyChecker]
        internal static readonly DependencyProperty FilterPredicateProperty;
        /// <summary>
        /// Every new predicate is handed to AccordionHelper.UpdateFilter together with this view.
        /// </summary>
        static readonly DependencyPropertyKey FilterPredicatePropertyKey = DependencyProperty.RegisterReadOnly("FilterPredicate", typeof(FilterPredicateType), typeof(AccordionView), new FrameworkPropertyMetadata(null, (d, e) => AccordionHelper.UpdateFilter(((AccordionView)d), ((AccordionView)d).FilterPredicate)));
        public static AccordionView GetCurrentView(DependencyObject obj) {
            return (AccordionView)obj.GetValue(CurrentViewProperty);
        }
        internal static void SetCurrentView(DependencyObject obj, AccordionView view) {
            obj.SetValue(CurrentViewPropertyKey, view);
        }
        static void OnCurrentViewChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            if(d is AccordionItem)
                ((AccordionItem)d).OnCurrentViewChanged();
        }
        internal Func<ItemsControl, object, bool> FilterPredicate {
            get { return (Func<ItemsControl, object, bool>)GetValue(FilterPredicateProperty); }
            private set { SetValue(FilterPredicatePropertyKey, value); }
        }
        #endregion
        static AccordionView() {
            FilterPredicateProperty = FilterPredicatePropertyKey.DependencyProperty;
            // Besides the two read-only properties, incoming ItemsSource values are passed through
            // AccordionHelper.CreateCollectionViewWrapper instead of being used as given.
            DependencyPropertyRegistrator<AccordionView>.New()
                .RegisterReadOnly(x => x.Accordion, out AccordionPropertyKey, out AccordionProperty, null)
                .RegisterReadOnly(x => x.IsSingleRootItemViewMode, out IsSingleRootItemViewModePropertyKey, out IsSingleRootItemViewModeProperty, false)
                .OverrideMetadata(ItemsControl.ItemsSourceProperty, (AccordionView _d) => { }, (d, v) => AccordionHelper.CreateCollectionViewWrapper(v))
                .OverrideDefaultStyleKey();
            // Tab continues past the view, and the view itself is not a tab stop, so keyboard
            // focus goes to the item containers.
            KeyboardNavigation.TabNavigationProperty.OverrideMetadata(typeof(AccordionView), new FrameworkPropertyMetadata(KeyboardNavigationMode.Continue));
            KeyboardNavigation.IsTabStopProperty.OverrideMetadata(typeof(AccordionView), new FrameworkPropertyMetadata(false));
        }
        /// <summary>
        /// While this is locked, OnSelectedItemChanged swallows TreeView selection changes;
        /// BringItemIntoView resets it once the target is in view or turns out not to be valid.
        /// </summary>
        internal readonly Locker selectionLocker = new Locker();
        /// <summary>
        /// UpdateContainer sets container expansion while this is locked, and
        /// OnItemIsExpandedChanged writes to the control only when it is not locked, so copying
        /// state onto a container is not written back to the control.
        /// </summary>
        readonly Locker expandLocker = new Locker();
        /// <summary>
        /// Container and item pairs whose item was not valid when UpdateContainer ran; entries are
        /// added without checking for duplicates.
        /// </summary>
        List<Tuple<AccordionItem, object>> dirtyItems = new List<Tuple<AccordionItem, object>>();
        public AccordionView() {
            // Sets the inherited CurrentView on the view itself so all generated containers see
            // this instance.
            AccordionView.SetCurrentView(this, this);
            ImmediateActionsManager = new ImmediateActionsManager(this);
            LayoutUpdated += AccordionView_LayoutUpdated;
            AddHandler(TreeViewItem.ExpandedEvent, new RoutedEventHandler(Item_Expanded));
            AddHandler(TreeViewItem.CollapsedEvent, new RoutedEventHandler(Item_Collapsed));
            // Sets the starting predicate to the plain cycling filter, which also triggers
            // UpdateFilter.
            ClearFilter();
        }
        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
            // Cleared first because the template can be applied more than once; with no
            // AccordionControl ancestor the fallback gives false.
            BindingOperations.ClearBinding(this, IsTouchProperty);
            SetBinding(IsTouchProperty, new Binding() { Path = new PropertyPath(ThemeManager.IsTouchEnabledProperty), FallbackValue = false, RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(AccordionControl), 1) });
            // Moves the scroll handler from the old template part to the new one so it is never
            // subscribed twice.
            if(scrollViewer != null)
                scrollViewer.ScrollChanged -= ScrollViewer_ScrollChanged;
            scrollViewer = (ScrollViewer)GetTemplateChild(PART_ScrollViewer);
            if(scrollViewer != null)
                scrollViewer.ScrollChanged += ScrollViewer_ScrollChanged;
        }
        void ScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e) {
            // ScrollChanged bubbles up from nested scroll viewers; only this view's own viewer is
            // handled.
            if(e.OriginalSource != scrollViewer)
                return;
            // When the extent shrinks and the offset sits at or past the new end, the viewer is
            // scrolled back to the end. Example: extent 800 and viewport 300 give a maximum of
            // 500, so after a shrink an offset of 500 or more is set to 500.
            var maxVerticalOffset = e.ExtentHeight - e.ViewportHeight;
            if(e.ExtentHeightChange < 0d && e.VerticalOffset >= maxVerticalOffset) 
                scrollViewer.ScrollToVerticalOffset(maxVerticalOffset);
        }
        private void AccordionView_LayoutUpdated(object sender, EventArgs e) {
            // Queued focus and bring-into-view actions get another attempt after every layout
            // pass, once containers may exist.
            ImmediateActionsManager.ExecuteActions();
        }
        protected override void OnSelectedItemChanged(RoutedPropertyChangedEventArgs<object> e) {
            if(selectionLocker.IsLocked) {
                e.Handled = true;
                return;
            }
            // With no selection allowed, the container that TreeView just selected is cleared
            // again and base is skipped, so TreeView does not raise its SelectedItemChanged event.
            if(Accordion.SelectionMode == SelectionMode.None) {
                GetContainerFromItem(SelectedItem).Do(x => x.IsSelected = false);
                return;
            }
            // While the control is collapsing an item, the TreeView's selection is put back on the
            // container of the control's selected item.
            if(Accordion.itemCollapsing) {
                if(this.SelectedItem != Accordion.SelectedItem)
                    GetContainerFromItem(Accordion.SelectedItem).Do(x => x.IsSelected = true);
                return;
            }
            base.OnSelectedItemChanged(e);
        }
        protected override bool IsItemItsOwnContainerOverride(object item) {
            return item is AccordionItem;
        }
        protected override DependencyObject GetContainerForItemOverride() {
            return new AccordionItem();
        }
        /// <summary>
        /// The control's state goes onto the container before base preparation runs.
        /// </summary>
        protected override void PrepareContainerForItemOverride(DependencyObject element, object item) {
            var container = (AccordionItem)element;
            UpdateContainer(container, item);
            base.PrepareContainerForItemOverride(element, item);
        }
        protected override void ClearContainerForItemOverride(DependencyObject element, object item) {
            base.ClearContainerForItemOverride(element, item);
            var container = (AccordionItem)element;
            container.ClearContainer(item);
        }
        internal bool CanChangeContainerExpanded(AccordionItem container) {
            if(container.IsInDesignMode())
                return true;
            if(container == null)
                return false;
            var item = container.GetItemFromContainer();
            // Asks the control whether the item may move to the opposite of the container's
            // current expanded state.
            return Accordion.CanSetIsExpanded(item, !container.IsExpanded);
        }
        void Item_Expanded(object sender, RoutedEventArgs e) {
            // Expanded and Collapsed bubble up from nested containers, so OriginalSource is the
            // container that changed, not the sender.
            OnItemIsExpandedChanged((AccordionItem)e.OriginalSource, true);
        }
        void Item_Collapsed(object sender, RoutedEventArgs e) {
            OnItemIsExpandedChanged((AccordionItem)e.OriginalSource, false);
        }
        void OnItemIsExpandedChanged(AccordionItem container, bool isExpanded) {
            var item = container.GetItemFromContainer();
            if(!Accordion.IsValidItem(item))
                return;
            expandLocker.DoIfNotLocked(() => {
                var host = ItemsControlFromItemContainer(container);
                // While a virtualizing host is still generating containers, a collapse is treated
                // as a side effect of generation: the container gets the control's stored state
                // back and nothing is written to the control.
                bool canWaitForContainers = host != null && System.Windows.Controls.VirtualizingPanel.GetIsVirtualizing(host) && host.ItemContainerGenerator.Status == System.Windows.Controls.Primitives.GeneratorStatus.GeneratingContainers;
                if(canWaitForContainers && !container.IsExpanded) {
                    container.SetCurrentValue(TreeViewItem.IsExpandedProperty, Accordion.GetIsExpanded(item));
                    return;
                }
                Accordion.SetIsExpanded(item, isExpanded);
            });
            // After an expand in single-selection mode, the control's selected item may have just
            // gained a container; when all its ancestors are expanded, that container is refreshed
            // so its IsSelected matches the control.
            var fixContainerSelection = isExpanded &&
                AccordionHelper.IsSingleItemSelection(Accordion) &&
                SelectedItem != Accordion.SelectedItem && 
                Accordion.IsValidItem(Accordion.SelectedItem);
            if(fixContainerSelection) {
                var ancestors = Accordion.GetAncestors(Accordion.SelectedItem);
                if(ancestors.All(x => Accordion.GetIsExpanded(x)))
                    UpdateContainer(Accordion.SelectedItem);
            }
        }
        protected override void OnKeyDown(KeyEventArgs e) {
            // Gestures the control's commands exclude are ignored here, and TreeView never sees
            // them.
            if(Accordion?.Commands.IsExcludedGesture(e.Key, ModifierKeysHelper.GetKeyboardModifiers()) ?? false)
                return;
            // Shift+Tab never reaches TreeView; when the control's navigation mode is None, focus
            // moves to the element before the control.
            var shiftTab = e.Key == Key.Tab && IsKeyboardFocusWithin && ModifierKeysHelper.IsShiftPressed(ModifierKeysHelper.GetKeyboardModifiers());
            if(shiftTab && AccordionHelper.GetNavigationMode(Accordion) == KeyboardNavigationMode.None && IsKeyboardFocusWithin)
                e.Handled |= Accordion.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
            if(!shiftTab)
                base.OnKeyDown(e);
        }
        internal void OnHierarchyChanged() {
            // Iterates over a copy because UpdateContainer adds pairs whose item is still not
            // valid back into dirtyItems; those wait for the next call.
            foreach(var pair in dirtyItems.ToArray()) {
                dirtyItems.Remove(pair);
                UpdateContainer(pair.Item1, pair.Item2);
            }
        }
        internal void SetOwner(AccordionControl accordion) {
            Accordion = accordion;
        }
        internal void SetIsSingleRootItemViewMode(bool isSingleRootItemViewMode) {
            IsSingleRootItemViewMode = isSingleRootItemViewMode;
        }
        internal void SetFilter(Predicate<object> filterPredicate) {
            // The caller's predicate is combined with the cycling filter, and an item must pass
            // both.
            FilterPredicate = (owner, item) => AccordionHelper.CyclingFilter(owner, item) && filterPredicate.Invoke(item);
        }
        internal void ClearFilter() {
            FilterPredicate = AccordionHelper.CyclingFilter;
        }
        internal bool AllowFiltering() {
            // Filtering is allowed before an owner is set and in the Accordion view mode.
            return Accordion == null || Accordion.ActualViewMode == AccordionViewMode.Accordion;
        }
        /// <summary>
        /// Recurses through AccordionItem children; for data items it only clears ItemsSource on a
        /// container that has already been generated.
        /// </summary>
        internal void ClearContainerChildren(object item) {
            if(item is AccordionItem) {
                foreach(var child in ((AccordionItem)item).Items)
                    ClearContainerChildren(child);
            }
            else {
                var container = GetContainerFromItem(item);
                if(container != null)
                    container.ClearValue(ItemsControl.ItemsSourceProperty);
            }
        }
        internal void UpdateContainer(object item) {
            var container = GetContainerFromItem(item);
            if(container != null)
                UpdateContainer(container, item);
        }
        internal void UpdateContainerHighlighting(object item) {
            var container = GetContainerFromItem(item);
            if(container != null)
                container.UpdateHighlighting();
        }
        internal void UpdateContainer(AccordionItem container, object item) {
            // Items the control does not accept yet are kept in dirtyItems instead of being
            // applied now.
            if(!Accordion.IsValidItem(item)) {
                dirtyItems.Add(new Tuple<AccordionItem, object>(container, item));
                return;
            }
            // Children are set before expansion, so expanding the container shows the current
            // child collection.
            UpdateContainerChildren(container, item);
            expandLocker.DoLockedAction(() => {
                container.SetCurrentValue(TreeViewItem.IsExpandedProperty, Accordion.GetIsExpanded(item));
            });
            container.IsSelected = Accordion.GetIsSelected(item);
            container.SetItemLevel(Accordion.GetItemLevel(item));
        }
        internal void FocusItem(object item) {
            // Cancels any queued focus request, so only the most recent target is focused.
            ImmediateActionsManager.FindActionOfType(typeof(FocusItemAction)).Do(x => ((FocusItemAction)x).Cancel());
            var container = GetContainerFromItem(item);
            // An item is focused at once only when its container exists and is visible; otherwise
            // the request waits in the queue and is retried after layout.
            if(container != null && container.IsVisible) {
                container.Focus();
                return;
            }
            ImmediateActionsManager.EnqueueAction(new FocusItemAction(Accordion, item));
        }
        internal AccordionItem GetSelectedContainer() {
            return Accordion.SelectedItem.With(x => GetContainerFromItem(x));
        }
        internal bool CanSelectContainer(AccordionItem container) {
            if(container == null)
                return false;
            var item = container.GetItemFromContainer();
            // UnsetValue means no item is known for the container, and such a container may always
            // be selected.
            return item == DependencyProperty.UnsetValue || Accordion.AllowSelectItem(item);
        }
        void UpdateContainerChildren(AccordionItem container, object item) {
            if(container != null) {
                if(AccordionHelper.IsChildrenGeneratorMode(Accordion)) {
                    IEnumerable items = null;
                    string sourcePath;
                    Dictionary<object, IEnumerable> template;
                    // Only in the children-generator mode, and only when the control supplies
                    // custom children for this item.
                    if(!Accordion.childrenHelper.TryGetCustomChildren(item, out items, out sourcePath, out template))
                        return;
                    var view = container.ItemsSource as System.ComponentModel.ICollectionView;
                    // The source is replaced only when the current ItemsSource is not already a
                    // collection view over the same collection, so an existing view is kept.
                    if(view == null || view.SourceCollection != items)
                        container.ItemsSource = items;
                }
            }
        }
        AccordionItem GetContainerFromItem(object item) {
            if(!Accordion.IsValidItem(item))
                return null;
            // The walk needs ancestors ordered from the root down: for C under B under A, the
            // view's generator gives A's container, A's gives B's, and B's gives C's. Any level
            // without a container gives null.
            var ancestors = Accordion.GetAncestors(item);
            var generator = ItemContainerGenerator;
            foreach(var ancestor in ancestors) {
                var container = (AccordionItem)generator.ContainerFromItem(ancestor);
                if(container == null)
                    return null;
                generator = container.ItemContainerGenerator;
            }
            return (AccordionItem)generator.ContainerFromItem(item);
        }
        internal AccordionItem GetActualContainer(object item) {
            // Items that are their own containers are returned as they are; other items go through
            // the generator walk.
            return (item as AccordionItem) ?? GetContainerFromItem(item);
        }
        void UpdateIsTouchEnabled() {
            // Passes this view and the current IsTouch value to ThemeManager's non-public static
            // SetIsTouchEnabled through reflection.
            typeof(ThemeManager).GetMethod("SetIsTouchEnabled", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { this, IsTouch });
        }
        #region IVirtualizingPanelOwner
        /// <summary>
        /// Set through the interface; while it is null, BringItemIntoView uses plain BringIntoView
        /// on the container instead of index-based scrolling.
        /// </summary>
        AccordionVirtualizingPanel IVirtualizingPanelOwner.VirtualizingPanel { get; set; }
        internal AccordionVirtualizingPanel VirtualizingPanel { get { return ((IVirtualizingPanelOwner)this).VirtualizingPanel; } }
        #endregion
        internal void EnqueueAction(IAction action) {
            ImmediateActionsManager.EnqueueAction(action);
        }
        internal void BringItemIntoView(object item) {
            // Cancels any pending request so that only the latest item is brought into view.
            ImmediateActionsManager.FindActionOfType(typeof(BringItemIntoViewAction)).Do(x => ((BringItemIntoViewAction)x).Cancel());
            if(!Accordion.IsValidItem(item)) {
                selectionLocker.Reset();
                return;
            }
            // Expands every ancestor in the control first so that the branch can be generated.
            foreach(var ancestor in Accordion.GetAncestors(item))
                Accordion.SetIsExpanded(ancestor, true);
            if(VirtualizingPanel != null) {
                var branch = Accordion.GetAncestors(item, true);
                BringVirtualItemIntoView(branch.ToArray());
                // On the virtualized path the selection lock is reset right away, even though the
                // walk may still be waiting in the queue.
                selectionLocker.Reset();
            }
            else {
                var container = GetContainerFromItem(item);
                if(container != null) {
                    container.BringIntoView();
                    selectionLocker.Reset();
                }
                else {
                    // The container is not generated yet, so the request is queued and the
                    // selection lock stays as it is until a later attempt succeeds.
                    ImmediateActionsManager.EnqueueAction(new BringItemIntoViewAction(Accordion, item));
                }
            }
        }
        void BringVirtualItemIntoView(object[] branch) {
            // The branch runs from the root item to the target, and target is its last entry. Each
            // pass finds the head entry in the current host's items and either descends into a
            // container that has finished generating, or scrolls the host's panel to that index
            // and takes the container that scrolling produced.
            var target = branch.Last();
            ItemsControl host = this;
            var ancestorsQueue = new Queue<object>(branch);
            while(ancestorsQueue.Any()) {
                var ancestor = ancestorsQueue.Peek();
                var index = host.Items.IndexOf(ancestor);
                // An entry missing from the host's items ends the walk without reaching the
                // target.
                if(index < 0) 
                    break;
                var container = (ItemsControl)host.ItemContainerGenerator.ContainerFromIndex(index);
                // The target itself is always scrolled into view through the panel, even when its
                // container already exists.
                if(container == null || container.ItemContainerGenerator.Status != System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated || ancestor == target) {
                    var panel = ((IVirtualizingPanelOwner)host).VirtualizingPanel;
                    if(panel == null) {
                        // The host has no panel yet, so the walk is queued again starting from the
                        // entry still at the head of the queue.
                        ImmediateActionsManager.EnqueueAction(() => BringVirtualItemIntoView(ancestorsQueue.ToArray()));
                        return;
                    }
                    panel.BringIndexIntoView(index);
                    host = (ItemsControl)host.ItemContainerGenerator.ContainerFromIndex(index);
                    // Scrolling produced no container, so the walk stops here.
                    if(host == null)
                        return;
                }
                else
                    host = container;
                // An entry leaves the queue only after its level has been handled.
                ancestorsQueue.Dequeue();
            }
        }
        #region properties
        /// <summary>
        /// Set only through SetOwner; most members use it without a null check.
        /// </summary>
        public AccordionControl Accordion {
            get { return (AccordionControl)GetValue(AccordionProperty); }
            private set { SetValue(AccordionPropertyKey, value); }
        }
        #endregion
        #region Dependency Properties
        public static readonly DependencyProperty AccordionProperty;
        static readonly DependencyPropertyKey AccordionPropertyKey;
        public static readonly DependencyProperty IsSingleRootItemViewModeProperty;
        static readonly DependencyPropertyKey IsSingleRootItemViewModePropertyKey;
        #endregion
        ScrollViewer scrollViewer;
        readonly ImmediateActionsManager ImmediateActionsManager;
        bool IsTouch { get { return (bool)GetValue(IsTouchProperty); } set { SetValue(IsTouchProperty, value); } }
        public bool IsSingleRootItemViewMode {
            get { return (bool)GetValue(IsSingleRootItemViewModeProperty); }
            private set { SetValue(IsSingleRootItemViewModePropertyKey, value); }
        }
    }
}
