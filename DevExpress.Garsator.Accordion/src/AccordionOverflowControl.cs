/*
 * Hosts the overflow area of an accordion: a panel of items, a splitter above it and a button that
 * opens a popup menu of collapsed items. Dragging the splitter resizes the panel, either snapping
 * to whole item lengths or freely, and the item count left when the drag ends is kept as a
 * user-chosen limit. ActualMaxVisibleItems is recomputed whenever the accordion height, expanded
 * state, compact-navigation flag, template or item sizing changes. Opening the menu merges
 * navigator-client actions and items into it, and closing it strips every non-default entry again.
 * The template parts must be in place before sizing and margin logic can run.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using DevExpress.Garsator.Bars;
using DevExpress.Garsator.Core.Native;
using DevExpress.Mvvm;
using DevExpress.Garsator.Accordion.Utils;
using DevExpress.Garsator.Core;
using MayBe = DevExpress.Mvvm.Native.MayBe;

namespace DevExpress.Garsator.Accordion {
    [TemplatePart(Name = PART_PopupMenuButton, Type = typeof(ToggleButton))]
    [TemplatePart(Name = PART_PopupMenu, Type = typeof(PopupMenu))]
    [TemplatePart(Name = PART_OverflowPanel, Type = typeof(DockPanel))]
    [TemplatePart(Name = PART_Splitter, Type = typeof(AccordionSplitter))]
    public class AccordionOverflowControl : Control {
        const string PART_PopupMenuButton = "PART_PopupMenuButton";
        const string PART_PopupMenu = "PART_PopupMenu";
        const string PART_OverflowPanel = "PART_OverflowPanel";
        const string PART_Splitter = "PART_Splitter";
        /// <summary>
        /// Private mirrors of the current view's accordion state, filled by the bindings set up in
        /// the constructor so that their change callbacks can react to it.
        /// </summary>
        [IgnoreDependencyPropertiesConsistencyChecker]
        static readonly DependencyProperty IsAccordionExpandedProperty;
        [IgnoreDependencyPropertiesConsistencyChecker]
        static readonly DependencyProperty AccordionCompactNavigationProperty;
        [IgnoreDependencyPropertiesConsistencyChecker]
        static readonly DependencyProperty AccordionActualHeightProperty;
        PopupMenu popupMenu;
        ToggleButton popupMenuButton;
        DockPanel overflowPanel;
        AccordionSplitter splitter;
        /// <summary>
        /// Panel height the current splitter drag measures from; each snapped resize moves it to
        /// the new height.
        /// </summary>
        double draggingReferenceHeight;
        /// <summary>
        /// Upper bound on the panel height during a drag, captured once when the drag starts.
        /// </summary>
        double maxPanelHeight;
        /// <summary>
        /// Item count chosen by the user through the splitter, or null when none is stored; it is
        /// only passed to the visible-item calculation when that calculation is asked to use it.
        /// </summary>
        int? interactiveVisibleItems;
        public static readonly DependencyProperty BarItemNameProperty;
        public static readonly DependencyProperty MenuItemsSourceProperty;
        static readonly DependencyPropertyKey MenuItemsSourcePropertyKey;
        public static readonly DependencyProperty IsSplitterDraggingProperty;
        static readonly DependencyPropertyKey IsSplitterDraggingPropertyKey;
        public static readonly DependencyProperty ActualMaxVisibleItemsProperty;
        static readonly DependencyPropertyKey ActualMaxVisibleItemsPropertyKey;
        public static readonly DependencyProperty ItemsSourceProperty;
        public static readonly DependencyProperty SelectedItemProperty;
        public static readonly DependencyProperty MaxVisibleItemsProperty;
        public static readonly DependencyProperty CollapsedItemsSourceProperty;
        public static readonly DependencyProperty OverflowItemActualLengthProperty;
        public static readonly DependencyProperty OverflowItemMarginProperty;
        public static readonly DependencyProperty OverflowBackgroundPaddingProperty;
        public static readonly DependencyProperty OverflowItemMinLengthProperty;

        static AccordionOverflowControl() {
            DependencyPropertyRegistrator<AccordionOverflowControl>.New()
                .RegisterAttached(x => GetBarItemName(x), out BarItemNameProperty, string.Empty, (d,e) => OnBarItemNameChanged(d, e))
                .RegisterReadOnly(x => x.MenuItemsSource, out MenuItemsSourcePropertyKey, out MenuItemsSourceProperty, (IList<AccordionItem>)null)
                .RegisterReadOnly(x => x.IsSplitterDragging, out IsSplitterDraggingPropertyKey, out IsSplitterDraggingProperty, false)
                .RegisterReadOnly(x => x.ActualMaxVisibleItems, out ActualMaxVisibleItemsPropertyKey, out ActualMaxVisibleItemsProperty, int.MaxValue)
                .Register(x => x.ItemsSource, out ItemsSourceProperty, null, (d, e) => d.OnItemsSourceChanged())
                .Register(x => x.SelectedItem, out SelectedItemProperty, null, (d, e) => d.OnSelectedItemChanged())
                .Register(x => x.MaxVisibleItems, out MaxVisibleItemsProperty, int.MaxValue, (d, e) => d.UpdateActualMaxVisibleItems())
                .Register(x => x.CollapsedItemsSource, out CollapsedItemsSourceProperty, null, (d, e) => d.OnCollapsedItemsSourceChanged())
                .Register(x => x.OverflowItemActualLength, out OverflowItemActualLengthProperty, 0.0)
                .Register(x => x.OverflowItemMargin, out OverflowItemMarginProperty, new Thickness(), (d, e) => d.UpdatePaddings())
                .Register(x => x.OverflowBackgroundPadding, out OverflowBackgroundPaddingProperty, new Thickness(), (d, e) => d.UpdatePaddings())
                .Register(x => x.OverflowItemMinLength, out OverflowItemMinLengthProperty, 0.0, (d, e) => d.UpdateActualMaxVisibleItems())
                .OverrideDefaultStyleKey();
            // The defaults copy AccordionControl's own defaults, so that this control and an
            // accordion that is not yet bound agree on the initial state.
            IsAccordionExpandedProperty = DependencyProperty.Register("IsAccordionExpanded", typeof(bool), typeof(AccordionOverflowControl),
                new FrameworkPropertyMetadata(AccordionControl.IsExpandedProperty.DefaultMetadata.DefaultValue, (d,e)=>((AccordionOverflowControl)d).IsAccordionExpandedChanged()));
            AccordionCompactNavigationProperty = DependencyProperty.Register("AccordionCompactNavigation", typeof(bool), typeof(AccordionOverflowControl),
                new FrameworkPropertyMetadata(AccordionControl.CompactNavigationProperty.DefaultMetadata.DefaultValue, (d,e)=>((AccordionOverflowControl)d).UpdateActualMaxVisibleItems()));
            AccordionActualHeightProperty = DependencyProperty.Register("AccordionActualHeight", typeof(double), typeof(AccordionOverflowControl),
                new FrameworkPropertyMetadata(ActualHeightProperty.DefaultMetadata.DefaultValue, (d,e)=>((AccordionOverflowControl)d).UpdateActualMaxVisibleItems()));
        }
        public ICommand SelectItemCommand { get; set; }
        public AccordionOverflowControl() {
            SelectItemCommand = new DelegateCommand<AccordionItem>(SelectItem, x => true);
            // Each binding reads through the attached current view on this control to its
            // accordion; the fallback values apply while no view or accordion can be resolved.
            SetBinding(IsAccordionExpandedProperty, new Binding { Path = new PropertyPath("(0).Accordion.IsExpandedView", AccordionView.CurrentViewProperty), RelativeSource = RelativeSource.Self, FallbackValue = true, Mode = BindingMode.OneWay});
            SetBinding(AccordionCompactNavigationProperty, new Binding { Path = new PropertyPath("(0).Accordion.CompactNavigation", AccordionView.CurrentViewProperty), RelativeSource = RelativeSource.Self, FallbackValue = false, Mode = BindingMode.OneWay});
            SetBinding(AccordionActualHeightProperty, new Binding { Path = new PropertyPath("(0).Accordion.ActualHeight", AccordionView.CurrentViewProperty), RelativeSource = RelativeSource.Self, FallbackValue = 0.0, Mode = BindingMode.OneWay });
            Loaded += OnOverflowControlLoaded;
        }
        /// <summary>
        /// Template parts are fetched first because UpdatePaddings and the visible-item calculation
        /// read the panel, button and splitter.
        /// </summary>
        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
            UpdateTemplateParts();
            UpdatePaddings();
            UpdateActualMaxVisibleItems();
        }
        /// <summary>
        /// Passing false computes the limit without the stored splitter choice;
        /// DiscretPanelResizing does this during a drag.
        /// </summary>
        internal void UpdateActualMaxVisibleItems(bool useInteractiveItem = true) {
            ActualMaxVisibleItems = CalculateMaxVisibleItems(useInteractiveItem);
        }
        /// <summary>
        /// Recomputed on load because bound accordion heights and template part sizes may only be
        /// known once the control is in the tree.
        /// </summary>
        void OnOverflowControlLoaded(object sender, RoutedEventArgs e) {
            UpdateActualMaxVisibleItems();
        }
        /// <summary>
        /// Handlers are detached from the previous parts before they are looked up again, so
        /// applying a template twice does not subscribe twice. The popup menu, button and splitter
        /// are cast and subscribed directly, so the template has to supply all three.
        /// </summary>
        void UpdateTemplateParts() {
            if(popupMenu != null) {
                popupMenu.Closed -= OnPopupMenuClosed;
            }
            if(popupMenuButton != null) {
                popupMenuButton.Click -= OnPopupMenuButtonClick;
            }
            if(splitter != null) {
                splitter.DragDelta -= OnDragDeltaChanged;
                splitter.DragStarted -= OnDragStarted;
                splitter.DragCompleted -= OnDragCompleted;
            }
            popupMenu = (PopupMenu)GetTemplateChild(PART_PopupMenu);
            popupMenuButton = (ToggleButton)GetTemplateChild(PART_PopupMenuButton);
            splitter = (AccordionSplitter)GetTemplateChild(PART_Splitter);
            popupMenu.Closed += OnPopupMenuClosed;
            popupMenuButton.Click += OnPopupMenuButtonClick;
            splitter.DragDelta += OnDragDeltaChanged;
            splitter.DragStarted += OnDragStarted;
            splitter.DragCompleted += OnDragCompleted;
            overflowPanel = (DockPanel)GetTemplateChild(PART_OverflowPanel);
        }
        /// <summary>
        /// Snapshots the panel height and the height cap so that every DragDelta in this drag
        /// measures from a known reference.
        /// </summary>
        void OnDragStarted(object sender, DragStartedEventArgs e) {
            this.draggingReferenceHeight = overflowPanel.ActualHeight;
            this.maxPanelHeight = CalculateMaxPanelHeight();
            IsSplitterDragging = true;
        }
        void OnDragCompleted(object sender, DragCompletedEventArgs e) {
            UpdateInteractiveVisibleItems();
            IsSplitterDragging = false;
        }
        /// <summary>
        /// Only a null source clears the menu list; a new non-null source leaves MenuItemsSource as
        /// it is until the button is next checked.
        /// </summary>
        void OnItemsSourceChanged() {
            if(ItemsSource == null) {
                MenuItemsSource = null;
            }
        }
        void OnSelectedItemChanged() {
        }
        /// <summary>
        /// Converts the height the panel was dragged to into an item count. For example, a 130
        /// height with 40-long items gives Round(3.25) = 3. This count is stored only if it is
        /// below the limit computed without a stored choice, so a drag to full size or beyond
        /// forgets the choice. When the item length is zero or less the count is null, the
        /// comparison is false, and nothing is stored.
        /// </summary>
        void UpdateInteractiveVisibleItems() {
            interactiveVisibleItems = null;
            var interactiveItems = OverflowItemActualLength <= 0 ? null as int? : (int)Math.Round(overflowPanel.ActualHeight / OverflowItemActualLength);
            var maxVisibleItems = CalculateMaxVisibleItems(useInteractiveItems: false);
            if(interactiveItems < maxVisibleItems) {
                this.interactiveVisibleItems = interactiveItems;
                UpdateActualMaxVisibleItems();
            }
            // Clears the drag height so the panel can size itself again from the new visible-item
            // limit.
            ResetLayout();
        }
        void ResetLayout() {
            draggingReferenceHeight = 0.0;
            // NaN restores automatic height after the explicit heights set while dragging.
            overflowPanel.Do(x => x.Height = double.NaN);
        }
        /// <summary>
        /// Collects the inputs for AccordionHelper: the accordion's ActualHeight, the splitter and
        /// button heights (0 when a part is missing), and the item length, which is never taken
        /// below OverflowItemMinLength.
        /// </summary>
        int CalculateMaxVisibleItems(bool useInteractiveItems = true) {
            var accordion = GetAccordion();
            Func<AccordionControl, double> getVisibleHeight = x => x.ActualHeight;
            var splitterHeight = splitter.Return(x => x.ActualHeight, () => 0.0);
            var popupMenuButtonHeight = popupMenuButton.Return(x => x.ActualHeight, () => 0.0);
            double itemActualLength = Math.Max(OverflowItemActualLength, OverflowItemMinLength);
            int maxVisibleItems = MaxVisibleItems;
            int? interactiveItems = useInteractiveItems ? interactiveVisibleItems : null;
            return AccordionHelper.CalculateMaxVisibleItems(accordion, getVisibleHeight, splitterHeight, popupMenuButtonHeight, itemActualLength, maxVisibleItems, interactiveItems);
        }
        void OnCollapsedItemsSourceChanged() {
            UpdatePopupMenuButtonEnabled();
        }
        void SelectItem(AccordionItem item) {
            SelectedItem = item;
        }
        /// <summary>
        /// A drag step is ignored unless CanDragSplitter allows it. With a known item length the
        /// panel snaps to whole items, otherwise it follows the pointer exactly.
        /// </summary>
        void OnDragDeltaChanged(object sender, DragDeltaEventArgs e) {
            if(!CanDragSplitter(e.VerticalChange, ItemsSource, CollapsedItemsSource, CalculateMaxVisibleItems(false), OverflowItemActualLength)) {
                return;
            }
            if(OverflowItemActualLength > 0.0) {
                DiscretPanelResizing(e.VerticalChange);
            }
            else {
                ContinuousPanelResizing(e.VerticalChange);
            }
        }
        /// <summary>
        /// A positive change shrinks the panel, and the height is held at 0 or more.
        /// </summary>
        void ContinuousPanelResizing(double verticalChange) {
            overflowPanel.Height = Math.Max(0.0, overflowPanel.ActualHeight - verticalChange);
        }
        /// <summary>
        /// Rounds the drag distance to whole items, with half an item as the threshold. For
        /// example, with 40-long items and a change of -70, Ceiling((70 - 20) / 40) = 2, so the
        /// height grows by 80 from the reference, capped at maxPanelHeight. A result below zero is
        /// skipped. The limit is refreshed without the stored choice so that it follows the live
        /// drag.
        /// </summary>
        void DiscretPanelResizing(double verticalChange) {
            double newItemsCount = Math.Ceiling((Math.Abs(verticalChange) - OverflowItemActualLength / 2.0) / OverflowItemActualLength);
            double newHeight = Math.Min(maxPanelHeight, draggingReferenceHeight - Math.Sign(verticalChange) * newItemsCount * OverflowItemActualLength);
            if(newHeight >= 0.0) {
                overflowPanel.Height = newHeight;
                this.draggingReferenceHeight = newHeight;
            }
            UpdateActualMaxVisibleItems(false);
        }
        /// <summary>
        /// The panel can grow to hold all items, but no more than the limit computed without a
        /// stored choice. For example, 40 * Min(8, 5) = 200.
        /// </summary>
        double CalculateMaxPanelHeight() {
            if(ItemsSource == null) {
                return 0.0;
            }
            return OverflowItemActualLength * Math.Min(ItemsSource.Count, CalculateMaxVisibleItems(false));
        }
        /// <summary>
        /// Only the click that checks the button opens the menu. The open is queued on the
        /// dispatcher so that it happens after the current click has been handled.
        /// </summary>
        void OnPopupMenuButtonClick(object sender, RoutedEventArgs e) {
            if(popupMenuButton.IsChecked == true) {
                UpdateCustomizations();
                MenuItemsSource = CollapsedItemsSource;
                Dispatcher.BeginInvoke(new Action(() => popupMenu.IsOpen = true));
            }
        }
        /// <summary>
        /// Non-item navigator actions are added to PopupMenuActions only while
        /// ExecutePopupMenuActions runs against the menu, then taken out again. Navigator items
        /// that are bar items are inserted at the top in their original order.
        /// </summary>
        void UpdateCustomizations() {
            ManageNavigatorClientActions(x => View.Accordion.PopupMenuActions.Add(x));
            View.Accordion.ExecutePopupMenuActions(popupMenu);
            ManageNavigatorClientActions(x => View.Accordion.PopupMenuActions.Remove(x));
            AddNavigatorClientItems();
        }
        /// <summary>
        /// Unchecks the button so the next click opens the menu again, and removes the entries
        /// added on opening so they do not pile up across openings.
        /// </summary>
        void OnPopupMenuClosed(object sender, EventArgs e) {
            popupMenuButton.IsChecked = false;
            RemoveCustomPopupItems();
        }
        /// <summary>
        /// Drops any height left by a splitter drag so the new expanded or collapsed layout starts
        /// from automatic sizing.
        /// </summary>
        void IsAccordionExpandedChanged() {
            overflowPanel.Do(x => x.ClearValue(DockPanel.HeightProperty));
            UpdatePaddings();
            UpdateActualMaxVisibleItems();
        }
        /// <summary>
        /// Does nothing until the panel, the button and an accordion are all available;
        /// OnApplyTemplate and IsAccordionExpandedChanged call it again later.
        /// </summary>
        void UpdatePaddings() {
            var accordion = GetAccordion();
            if(overflowPanel == null || popupMenuButton == null || accordion == null) {
                return;
            }
            overflowPanel.SetValue(MarginProperty, CalculatePanelMargin(OverflowBackgroundPadding, OverflowItemMargin, accordion.IsExpandedView));
            popupMenuButton.SetValue(MarginProperty, CalculateMenuButtonMargin(OverflowBackgroundPadding, OverflowItemMargin, accordion.IsExpandedView));
        }
        /// <summary>
        /// The button stays usable when there are collapsed items, registered popup menu actions,
        /// or the accordion is attached as a navigator client; with no accordion it is left
        /// unchanged.
        /// </summary>
        internal void UpdatePopupMenuButtonEnabled() {
            GetAccordion().Do(x => {
                bool isEnabled =
                    CollapsedItemsSource != null && CollapsedItemsSource.Any() ||
                    x.PopupMenuActions.Any() ||
                    ((INavigatorClient)x).IsAttached;
                popupMenuButton.Do(y => y.IsEnabled = isEnabled);
            });
        }
        void RemoveCustomPopupItems() {
            // Keeps only BarItems whose BarItemName is a default name. The matches are copied to a
            // list before removal so the Items collection is not changed while it is being
            // enumerated.
            List<IBarItem> toRemove = popupMenu.Items.Where(x => !(x is BarItem) || (!DefaultMenuItemNames.IsDefaultName(GetBarItemName((BarItem)x)))).ToList();
            toRemove.ForEach(x => popupMenu.Items.Remove(x));
        }
        void ManageNavigatorClientActions(Action<IBarManagerControllerAction> action) {
            View.Accordion.navigatorClientActions.Where(x => !(x is IBarItem)).ForEach(action);
        }
        void AddNavigatorClientItems() {
            int index = 0;
            // The counter makes the inserted items keep their source order at the start of the
            // menu.
            View.Accordion.navigatorClientActions.Where(x => x is IBarItem).ForEach(x => popupMenu.Items.Insert(index++, (IBarItem)x));
        }
        protected AccordionView View {
            get { return AccordionView.GetCurrentView(this); }
        }
        AccordionControl GetAccordion() {
            return View.Return(x => x.Accordion, () => null);
        }
        /// <summary>
        /// Allowed only with a non-empty items source and a collapsed list. A positive delta
        /// shrinks the panel and is always considered. A negative delta is considered only while
        /// more items are collapsed than the minimum overflow. For example, with 10 items and a
        /// limit of 6, 3 collapsed is not above Max(0, 4), so the panel cannot grow. A considered
        /// move must exceed half an item length, unless that length is zero or less.
        /// </summary>
        internal static bool CanDragSplitter(double delta, IList<AccordionItem> itemsSource, IList<AccordionItem> collapsedItemsSource, int maxVisibleItems, double overflowItemActualLength) {
            if(itemsSource != null && collapsedItemsSource != null && itemsSource.Count > 0) {
                if(delta > 0.0 || collapsedItemsSource.Count > Math.Max(0, itemsSource.Count - maxVisibleItems)) {
                    return overflowItemActualLength <= 0 || Math.Abs(delta) > overflowItemActualLength / 2.0;
                }
            }
            return false;
        }
        /// <summary>
        /// Mirrors the bar item name into Name unless Name has already been set.
        /// </summary>
        static void OnBarItemNameChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            if(!d.IsPropertySet(FrameworkElement.NameProperty)) {
                d.SetValue(FrameworkElement.NameProperty, e.NewValue);
            }
        }
        /// <summary>
        /// The flag passed in is accordion.IsExpandedView; when it is false, the background padding
        /// is dropped. For example, padding (4,6,4,8) and item margin (0,0,2,3) give (6,9,0,8) when
        /// expanded and (2,3,0,0) when not.
        /// </summary>
        static Thickness CalculatePanelMargin(Thickness basePadding, Thickness itemMargin, bool isHorizontalOrientation = true) {
            Thickness basePadding2 = isHorizontalOrientation ? basePadding : new Thickness();
            return new Thickness(basePadding2.Left + itemMargin.Right, basePadding2.Top + itemMargin.Bottom, 0.0, basePadding2.Bottom);
        }
        /// <summary>
        /// With the same inputs as above this gives (0,9,6,11) when expanded and (6,9,6,11) when
        /// not; only the left side depends on the flag.
        /// </summary>
        static Thickness CalculateMenuButtonMargin(Thickness basePadding, Thickness itemMargin, bool isHorizontalOrientation = true) {
            return new Thickness(isHorizontalOrientation ? 0.0 : basePadding.Left + itemMargin.Right, basePadding.Top + itemMargin.Bottom,
                basePadding.Right + itemMargin.Right,
                basePadding.Bottom + itemMargin.Bottom);
        }
        public static string GetBarItemName(DependencyObject d) {
            return (string)d.GetValue(BarItemNameProperty);
        }
        public static void SetBarItemName(DependencyObject d, string value) {
            d.SetValue(BarItemNameProperty, value);
        }
        /// <summary>
        /// Set to CollapsedItemsSource each time the menu opens, and cleared when ItemsSource
        /// becomes null.
        /// </summary>
        public IList<AccordionItem> MenuItemsSource {
            get { return (IList<AccordionItem>)GetValue(MenuItemsSourceProperty); }
            private set { SetValue(MenuItemsSourcePropertyKey, value); }
        }
        public bool IsSplitterDragging {
            get { return (bool)GetValue(IsSplitterDraggingProperty); }
            private set { SetValue(IsSplitterDraggingPropertyKey, value); }
        }
        /// <summary>
        /// The item limit after layout, the splitter choice and MaxVisibleItems are applied; it is
        /// written only through UpdateActualMaxVisibleItems.
        /// </summary>
        public int ActualMaxVisibleItems {
            get { return (int)GetValue(ActualMaxVisibleItemsProperty); }
            private set { SetValue(ActualMaxVisibleItemsPropertyKey, value); }
        }
        public IList<AccordionItem> ItemsSource {
            get { return (IList<AccordionItem>)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }
        public AccordionItem SelectedItem {
            get { return (AccordionItem)GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }
        public int MaxVisibleItems {
            get { return (int)GetValue(MaxVisibleItemsProperty); }
            set { SetValue(MaxVisibleItemsProperty, value); }
        }
        public IList<AccordionItem> CollapsedItemsSource {
            get { return (IList<AccordionItem>)GetValue(CollapsedItemsSourceProperty); }
            set { SetValue(CollapsedItemsSourceProperty, value); }
        }
        /// <summary>
        /// A value greater than zero turns on snapped splitter resizing and the conversion of panel
        /// height into an item count.
        /// </summary>
        public double OverflowItemActualLength {
            get { return (double)GetValue(OverflowItemActualLengthProperty); }
            set { SetValue(OverflowItemActualLengthProperty, value); }
        }
        public Thickness OverflowItemMargin {
            get { return (Thickness)GetValue(OverflowItemMarginProperty); }
            set { SetValue(OverflowItemMarginProperty, value); }
        }
        public Thickness OverflowBackgroundPadding {
            get { return (Thickness)GetValue(OverflowBackgroundPaddingProperty); }
            set { SetValue(OverflowBackgroundPaddingProperty, value); }
        }
        /// <summary>
        /// Acts as a floor for OverflowItemActualLength in the visible-item calculation only; the
        /// drag code uses the actual length.
        /// </summary>
        public double OverflowItemMinLength {
            get { return (double)GetValue(OverflowItemMinLengthProperty); }
            set { SetValue(OverflowItemMinLengthProperty, value); }
        }
    }
}
