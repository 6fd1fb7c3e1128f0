/*
 * Hierarchical navigation control: one AccordionView sits in the view presenter part, and an
 * AccordionDataController builds the tree from Items (unbound mode) or from ItemsSource.
 * Source-related property changes recreate the data controller in OnItemsSourceChanged, and its
 * expand and hierarchy events come back through the dispatcher as container updates and routed
 * events. SelectedItem and the view's selection update each other under _selectionLocker, and
 * search text filters items through filterProvider. With IsExpanded false, items show in a
 * collapsed strip whose clicks or hovers open a popup holding the moved content; in NavigationPane
 * mode the overflow control and INavigatorClient choose SelectedRootItem.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using DevExpress.Utils.Design.DataAccess;
using DevExpress.Data.Filtering;
using DevExpress.Garsator.Bars;
using DevExpress.Garsator.Bars.Native;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Editors.Helpers;
using DevExpress.Garsator.Accordion.Data;
using DevExpress.Garsator.Accordion.Native;
using DevExpress.Garsator.Accordion.Utils;
using ISearchPanelColumnProviderBase = DevExpress.Garsator.Editors.ISearchPanelColumnProviderBase;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.POCO;

namespace DevExpress.Garsator.Accordion {
    /// <summary>
    /// ContentProperty sends child elements written in markup into Items, the collection used in
    /// unbound mode. Each TemplatePart name equals one of the PART_ constants below, which
    /// UpdateTemplateParts looks up on every template application; parts read there with a direct
    /// cast must have the declared type or the cast throws.
    /// </summary>
    [
    LicenseProvider(typeof(DevExpress.Garsator.Utils.About.DX_WPF_LicenseProvider)),
    DXToolboxBrowsable(true),
    ContentProperty("Items"),
    TemplatePart(Name = PART_ViewPresenter, Type = typeof(ContentPresenter)),
    TemplatePart(Name = PART_AccordionPopup, Type = typeof(AccordionPopup)),
    TemplatePart(Name = PART_CollapsedItemsSelector, Type = typeof(ListBoxEdit)),
    TemplatePart(Name = PART_ContentContainer, Type = typeof(ContentControl)),
    TemplatePart(Name = PART_ControlContentContainer, Type = typeof(FrameworkElement)),
    TemplatePart(Name = PART_PopupContentContainer, Type = typeof(ContentControl)),
    TemplatePart(Name = PART_Expander, Type = typeof(DevExpress.Garsator.Accordion.Native.AccordionViewExpander)),
    TemplatePart(Name = PART_SearchControl, Type = typeof(AccordionSearchControl)),
    TemplatePart(Name = PART_OverflowControl, Type = typeof(AccordionOverflowControl)),
    DataAccessMetadata("All", SupportedProcessingModes = "Simple", Platform = "Wpf")
    ]
    public class AccordionControl : Control, INavigatorClient, INotifyPropertyChanged {
        /// <summary>
        /// These strings must match the x:Name of elements in the control template;
        /// GetTemplateChild returns null for a name the template does not define.
        /// </summary>
        const string PART_ViewPresenter = "PART_ViewPresenter";
        const string PART_SearchControl = "PART_SearchControl";
        const string PART_OverflowControl = "PART_OverflowControl";
        const string PART_AccordionPopup = "PART_AccordionPopup";
        const string PART_CollapsedItemsSelector = "PART_CollapsedItemsSelector";
        const string PART_ContentContainer = "PART_ContentContainer";
        const string PART_ControlContentContainer = "PART_ControlContentContainer";
        const string PART_PopupContentContainer = "PART_PopupContentContainer";
        const string PART_Expander = "PART_Expander";
        /// <summary>
        /// All five events use RoutingStrategy.Bubble, so ancestors of the control can handle them
        /// too; the CLR event wrappers further down only call AddHandler and RemoveHandler on this
        /// instance.
        /// </summary>
        public static readonly RoutedEvent SelectedItemChangedEvent = EventManager.RegisterRoutedEvent("SelectedItemChanged", RoutingStrategy.Bubble, typeof(EventHandler<AccordionSelectedItemChangedEventArgs>), typeof(AccordionControl));
        public static readonly RoutedEvent ItemExpandedEvent = EventManager.RegisterRoutedEvent("ItemExpanded", RoutingStrategy.Bubble, typeof(EventHandler<AccordionItemExpandedEventArgs>), typeof(AccordionControl));
        public static readonly RoutedEvent ItemCollapsedEvent = EventManager.RegisterRoutedEvent("ItemCollapsed", RoutingStrategy.Bubble, typeof(EventHandler<AccordionItemCollapsedEventArgs>), typeof(AccordionControl));
        public static readonly RoutedEvent CustomItemFilterEvent = EventManager.RegisterRoutedEvent("CustomItemFilter", RoutingStrategy.Bubble, typeof(EventHandler<AccordionCustomItemFilterEventArgs>), typeof(AccordionControl));
        public static readonly RoutedEvent SelectedRootItemChangedEvent = EventManager.RegisterRoutedEvent("SelectedRootItemChanged", RoutingStrategy.Bubble, typeof(EventHandler<AccordionSelectedRootItemChangedEventArgs>), typeof(AccordionControl));
        /// <summary>
        /// Both scroll bar properties reuse ScrollViewer's properties through AddOwner but with
        /// this control's own defaults: horizontal scrolling Disabled and vertical Auto.
        /// </summary>
        public static readonly DependencyProperty HorizontalScrollBarVisibilityProperty = ScrollViewer.HorizontalScrollBarVisibilityProperty.AddOwner(typeof(AccordionControl), new FrameworkPropertyMetadata(ScrollBarVisibility.Disabled));
        public static readonly DependencyProperty VerticalScrollBarVisibilityProperty = ScrollViewer.VerticalScrollBarVisibilityProperty.AddOwner(typeof(AccordionControl), new FrameworkPropertyMetadata(ScrollBarVisibility.Auto));
        /// <summary>
        /// Registered with Inherits, so elements inside the control that read the same property
        /// receive this value unless they set their own.
        /// </summary>
        public static readonly DependencyProperty ScrollBarModeProperty = ScrollBarExtensions.ScrollBarModeProperty.AddOwner(typeof(AccordionControl), new FrameworkPropertyMetadata(ScrollBarMode.TouchOverlap, FrameworkPropertyMetadataOptions.Inherits));
        /// <summary>
        /// Private property that exists to be bound two-way to the collapsed selector's EditValue
        /// in UpdateTemplateParts; its change callback is where a pick in the collapsed strip turns
        /// into a popup or a selection.
        /// </summary>
        [IgnoreDependencyPropertiesConsistencyChecker]
        static readonly DependencyProperty SelectedCollapsedItemsProperty = DependencyProperty.Register("SelectedCollapsedItems", typeof(IList<object>), typeof(AccordionControl), new FrameworkPropertyMetadata(null, (d, e) => { ((AccordionControl)d).OnSelectedCollapsedItemsChanged(e); }));
        /// <summary>
        /// Bound two-way to the overflow control's SelectedItem; each change goes to
        /// OnOverflowSelectedItemChanged, which turns the picked container into SelectedRootItem.
        /// </summary>
        [IgnoreDependencyPropertiesConsistencyChecker]
        static readonly DependencyProperty OverflowSelectedItemProperty = DependencyProperty.Register("OverflowSelectedItem", typeof(AccordionItem), typeof(AccordionControl), new FrameworkPropertyMetadata(null, (d, e) => { ((AccordionControl)d).OnOverflowSelectedItemChanged(); }));
        /// <summary>
        /// Bound two-way to the expander's IsContentCollapsed; whenever the value changes,
        /// ChangeExpandView rebuilds either the expanded or the collapsed presentation.
        /// </summary>
        [IgnoreDependencyPropertiesConsistencyChecker]
        static readonly DependencyProperty IsContentCollapsedProperty = DependencyProperty.Register("IsContentCollapsed", typeof(bool), typeof(AccordionControl), new FrameworkPropertyMetadata(false, (d, e) => ((AccordionControl)d).IsContentCollapsedChanged(e.NewValue)));
        /// <summary>
        /// Static constructor, run once before the type is first used, so the strategy registration
        /// and every property registration below happen exactly once.
        /// </summary>
        static AccordionControl() {
            DevExpress.Mvvm.UI.ModuleInjection.AccordionStrategyRegistrator.RegisterAccordionControlStrategy();
            // Every public dependency property field is assigned here through an out parameter, so
            // those static readonly fields are valid only after this chain runs. ItemsSource,
            // ItemTemplate, ItemTemplateSelector and AllowCollectionView share the
            // OnItemsSourceChanged callback, which rebuilds the data controller. SelectedItem,
            // SelectedRootItem and IsExpanded also get coerce callbacks. A change of ExpandMode
            // calls ValidateExpandState(true), so entering single-expand mode collapses everything
            // first. The peek form delays are attached properties defaulting to 700 and 400.
            DevExpress.Mvvm.UI.Native.DependencyPropertyRegistrator<AccordionControl>.New()
                .OverrideDefaultStyleKey()
                .Register(x => x.ItemsSource, out ItemsSourceProperty, default(IEnumerable), (d, e) => d.OnItemsSourceChanged())
                .Register(x => x.ItemTemplate, out ItemTemplateProperty, default(DataTemplate), (d, e) => d.OnItemsSourceChanged())
                .Register(x => x.ItemTemplateSelector, out ItemTemplateSelectorProperty, default(DataTemplateSelector), (d, e) => d.OnItemsSourceChanged())
                .Register(x => x.ItemContainerStyle, out ItemContainerStyleProperty, default(Style))
                .Register(x => x.ItemContainerStyleSelector, out ItemContainerStyleSelectorProperty, default(StyleSelector))
                .Register(x => x.DisplayMemberPath, out DisplayMemberPathProperty, default(string))
                .Register(x => x.SelectedItem, out SelectedItemProperty, null, (d, e) => d.OnSelectedItemChanged(e.OldValue), (d, v) => d.CoerceSelectedItem(v), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault)
                .Register(x => x.AllowAnimation, out AllowAnimationProperty, true)
                .Register(x => x.AllowVirtualization, out AllowVirtualizationProperty, false, d => d.OnAllowVirtualizationChanged())
                .Register(x => x.BringSelectedItemIntoView, out BringSelectedItemIntoViewProperty, true)
                .Register(x => x.ExpandMode, out ExpandModeProperty, ExpandMode.MultipleOrNone, (d, e) => d.ValidateExpandState(true))
                .Register(x => x.SelectionMode, out SelectionModeProperty, DevExpress.Garsator.Accordion.SelectionMode.Single, (d, e) => d.OnSelectionModeChanged())
                .Register(x => x.SelectionUnit, out SelectionUnitProperty, DevExpress.Garsator.Accordion.SelectionUnit.SubItemOrRootItem, (d, e) => d.OnSelectionModeChanged())
                .Register(x => x.SubItemExpandButtonPosition, out SubItemExpandButtonPositionProperty, ExpandButtonPosition.Left)
                .Register(x => x.RootItemExpandButtonPosition, out RootItemExpandButtonPositionProperty, ExpandButtonPosition.Right)
                .Register(x => x.ExpandItemOnHeaderClick, out ExpandItemOnHeaderClickProperty, true)
                .Register(x => x.ChildrenSelector, out ChildrenSelectorProperty, default(IChildrenSelector), (d, e) => d.OnChildrenSelectorChanged())
                .Register(x => x.ChildrenPath, out ChildrenPathProperty, default(string), (d, e) => d.OnChildrenSelectorChanged())
                .Register(x => x.ExpandStoryboard, out ExpandStoryboardProperty, default(Storyboard))
                .Register(x => x.CollapseStoryboard, out CollapseStoryboardProperty, default(Storyboard))
                .Register(x => x.ShowSearchControl, out ShowSearchControlProperty, false)
                .Register(x => x.SearchControlFilterCondition, out SearchControlFilterConditionProperty, FilterCondition.Contains, (d, e) => d.OnSearchControlFilterConditionChanged())
                .Register(x => x.SearchControlNullText, out SearchControlNullTextProperty, default(string))
                .Register(x => x.SearchText, out SearchTextProperty, default(string), (d, e) => d.OnSearchTextChanged())
                .Register(x => x.ExpandItemsOnFiltering, out ExpandItemsOnFilteringProperty, true)
                .Register(x => x.ItemGlyphPosition, out ItemGlyphPositionProperty, GlyphPosition.Left)
                .Register(x => x.AutoExpandAllItems, out AutoExpandAllItemsProperty, false, (d, e) => d.OnAutoExpandAllItemsChanged())
                .Register(x => x.RootItemDisplayMode, out RootItemDisplayModeProperty, RootItemDisplayMode.Group, (d, e) => d.OnRootItemDisplayModeChanged())
                .Register(x => x.AllowCollectionView, out AllowCollectionViewProperty, false, (d, e) => d.OnItemsSourceChanged())
                .Register(x => x.IsSynchronizedWithCurrentItem, out IsSynchronizedWithCurrentItemProperty, false, (d, e) => d.OnIsSynchronizedWithCurrentItemChanged())
                .Register(x => x.IsExpanded, out IsExpandedProperty, true, (d, e) => d.OnIsExpandedChanged(), (d, v) => d.CoerceIsExpanded(v))
                .Register(x => x.IsCollapseButtonVisible, out IsCollapseButtonVisibleProperty, false)
                .Register(x => x.CollapsePopupPlacement, out CollapsePopupPlacementProperty, CollapsePopupPlacement.Right)
                .Register(x => x.CollapsedItemDisplayMode, out CollapsedItemDisplayModeProperty, CollapsedItemDisplayMode.ContentAndGlyph)
                .Register(x => x.CollapsedItemClickAction, out CollapsedItemClickActionProperty, CollapsedItemClickAction.ShowItems, (d, e) => d.OnCollapsedItemClickActionChanged())
                .Register(x => x.ShowPopupOnHover, out ShowPopupOnHoverProperty, false)
                .Register(x => x.PopupHideDelay, out PopupHideDelayProperty, 400)
                .Register(x => x.SummaryItemPosition, out SummaryItemPositionProperty, DevExpress.Garsator.Accordion.SummaryItemPosition.Bottom, (d, e) => d.OnSummaryItemPositionChanged())
                .Register(x => x.SummaryItemHeader, out SummaryItemHeaderProperty, (object)"All Folders")
                .Register(x => x.SummaryItemGlyph, out SummaryItemGlyphProperty, default(ImageSource))
                .Register(x => x.SummaryItemGlyphSize, out SummaryItemGlyphSizeProperty, default(System.Windows.Size?))
                .Register(x => x.SummaryItemGlyphStretch, out SummaryItemGlyphStretchProperty, Stretch.Uniform)
                .Register(x => x.ViewMode, out ViewModeProperty, AccordionViewMode.Accordion, (d, e) => d.OnViewModeChanged())
                .RegisterReadOnly(x => x.ActualViewMode, out ActualViewModePropertyKey, out ActualViewModeProperty, AccordionViewMode.Accordion)
                .RegisterReadOnly(x => x.IsExpandedView, out IsExpandedViewPropertyKey, out IsExpandedViewProperty, true)
                .Register(x => x.CompactNavigation, out CompactNavigationProperty, true, (d, e) => d.OnCompactNavigationChanged(), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault)
                .Register(x => x.AllowPopupMenu, out AllowPopupMenuProperty, true)
                .Register(x => x.SelectedRootItem, out SelectedRootItemProperty, null, (d, e) => d.OnSelectedRootItemChanged(e.OldValue), (d, v) => d.CoerceSelectedRootItem(v), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault)
                .Register(x => x.ShowHeader, out ShowHeaderProperty, default(bool?), (d, e) => d.UpdateActualShowHeader())
                .RegisterReadOnly(x => x.ActualShowHeader, out ActualShowHeaderPropertyKey, out ActualShowHeaderProperty, false)
                .Register(x => x.HeaderContent, out HeaderContentProperty, (object)"", (d, e) => d.UpdateActualShowHeader())
                .Register(x => x.HeaderContentTemplate, out HeaderContentTemplateProperty, default(DataTemplate))
                .Register(x => x.HeaderContentTemplateSelector, out HeaderContentTemplateSelectorProperty, default(DataTemplateSelector))
                .Register(x => x.HeaderGlyph, out HeaderGlyphProperty, default(ImageSource), (d, e) => d.UpdateActualShowHeader())
                .Register(x => x.HeaderGlyphTemplate, out HeaderGlyphTemplateProperty, default(DataTemplate))
                .Register(x => x.HeaderGlyphTemplateSelector, out HeaderGlyphTemplateSelectorProperty, default(DataTemplateSelector))
                .Register(x => x.HeaderGlyphSize, out HeaderGlyphSizeProperty, default(System.Windows.Size?))
                .Register(x => x.HeaderGlyphStretch, out HeaderGlyphStretchProperty, Stretch.Uniform)
                .Register(x => x.DefaultGlyph, out DefaultGlyphProperty, default(ImageSource))
                .RegisterAttached(x => GetPeekFormShowDelay(x), out PeekFormShowDelayProperty, 700)
                .RegisterAttached(x => GetPeekFormHideDelay(x), out PeekFormHideDelayProperty, 400);

            // AllowVirtualization overrides the attached IsVirtualizing value through
            // CoerceIsVirtualizing; for example, with AllowVirtualization left at its default,
            // IsVirtualizing set to true stays true, but once AllowVirtualization is set to false,
            // IsVirtualizing is forced to false.
            VirtualizingStackPanel.IsVirtualizingProperty.OverrideMetadata(typeof(AccordionControl), new FrameworkPropertyMetadata(false, null, (d, v) => ((AccordionControl)d).CoerceIsVirtualizing((bool)v)));
            // ControlTabNavigation None keeps Ctrl+Tab from cycling focus among elements inside
            // the control.
            KeyboardNavigation.ControlTabNavigationProperty.OverrideMetadata(typeof(AccordionControl), new FrameworkPropertyMetadata(KeyboardNavigationMode.None));
        }
        public ScrollBarVisibility HorizontalScrollBarVisibility {
            get { return (ScrollBarVisibility)GetValue(HorizontalScrollBarVisibilityProperty); }
            set { SetValue(HorizontalScrollBarVisibilityProperty, value); }
        }
        public ScrollBarVisibility VerticalScrollBarVisibility {
            get { return (ScrollBarVisibility)GetValue(VerticalScrollBarVisibilityProperty); }
            set { SetValue(VerticalScrollBarVisibilityProperty, value); }
        }
        public ScrollBarMode ScrollBarMode {
            get { return (ScrollBarMode)GetValue(ScrollBarModeProperty); }
            set { SetValue(ScrollBarModeProperty, value); }
        }
        /// <summary>
        /// Internal CLR wrapper over the private property; writes here flow back to the collapsed
        /// selector through the two-way binding.
        /// </summary>
        internal IList<object> SelectedCollapsedItems {
            get { return (IList<object>)GetValue(SelectedCollapsedItemsProperty); }
            set { SetValue(SelectedCollapsedItemsProperty, value); }
        }
        /// <summary>
        /// Assigning this in OnIsExpandedChanged runs IsContentCollapsedChanged and also pushes the
        /// value into the expander through the binding.
        /// </summary>
        bool IsContentCollapsed {
            get { return (bool)GetValue(IsContentCollapsedProperty); }
            set { SetValue(IsContentCollapsedProperty, value); }
        }
        /// <summary>
        /// _selectionLocker marks selection work done by this control: View_SelectedItemChanged
        /// ignores view notifications while it is held, OnSelectedItemChanged refreshes containers
        /// only when it was not already held, and UpdateFilter holds it while filters change.
        /// </summary>
        Locker _selectionLocker = new Locker();
        /// <summary>
        /// Held while UpdateNavigationRootItems raises its notifications; the
        /// INavigatorClient.SelectedItem setter ignores writes that arrive during that window.
        /// </summary>
        Locker officeNavBarLocker = new Locker();
        /// <summary>
        /// Held while ClearOverflowItemsSource empties the overflow control, so
        /// OnOverflowSelectedItemChanged does not overwrite SelectedRootItem during that clear.
        /// </summary>
        Locker selectedRootItemLocker = new Locker();
        /// <summary>
        /// True until the first Loaded completes. Until then CompactNavigation changes are not
        /// applied (OnLoaded applies them once), and UpdateNavigationRootItems derives the root
        /// item from SelectedItem.
        /// </summary>
        bool onStartup = true;
        /// <summary>
        /// Value passed in through INavigatorClient.MaxVisibleItems; it stays -1 until that setter
        /// is called.
        /// </summary>
        internal int officeBarMaxVisibleItems = -1;
        private readonly AccordionCommands _commands;
        AccordionDataController dataController;
        ItemsControlSyncCollectionHelper syncHelper;
        internal CustomChildrenHelper childrenHelper;

        /// <summary>
        /// True only while a collapse notification from the data controller is being handled,
        /// covering the container update and the ItemCollapsed event; reset to false right after.
        /// </summary>
        internal bool itemCollapsing;
        /// <summary>
        /// Bring-into-view requests go through this action, which is postponed while ViewPresenter
        /// is null and performed by OnViewPresenterChanged once a presenter exists.
        /// </summary>
        readonly PostponedAction bringItemIntoView;

        /// <summary>
        /// Created once in the constructor and kept for the control's lifetime; template changes
        /// move it between presenters rather than recreate it.
        /// </summary>
        internal readonly AccordionView View;
        /// <summary>
        /// Backing store of Items; its CollectionChanged handler puts View into the logical tree in
        /// unbound mode.
        /// </summary>
        private readonly ObservableCollection<object> itemsCore;        
        ContentPresenter _viewPresenter;
        internal AccordionPopup popup;
        private AccordionViewExpander expander;
        /// <summary>
        /// Plain object that marks the summary entry inside collapsedItems; it is readonly, so the
        /// same marker identifies that entry for the control's whole lifetime.
        /// </summary>
        internal readonly object SummaryCollapsedItem;
        ListBoxEdit collapsedItemsSelector;
        ContentControl contentContainer;
        ContentControl popupContentContainer;
        /// <summary>
        /// Entries of the collapsed strip: the summary marker plus item containers; connected to
        /// the collapsed selector's ItemsSource and detached again on unload.
        /// </summary>
        readonly ObservableCollection<object> collapsedItems;
        /// <summary>
        /// Data items that were in the collapsed strip before a theme change; null in ShowItems
        /// mode.
        /// </summary>
        List<object> savedCollapsedItems;
        /// <summary>
        /// Collapsed entry whose popup is currently open; OnPopupClosed sets it back to null.
        /// </summary>
        object popupSourceItem;
        AccordionOverflowControl overflowControl;
        FrameworkElement controlContentContainer;
        /// <summary>
        /// Why the popup is open, Hover or Select; ClosePopup resets it to Select.
        /// </summary>
        internal AccordionHelper.PopupOpenReason popupOpenReason;
        /// <summary>
        /// One-shot timer that calls ClosePopup; mouse handlers start it with PopupHideDelay and
        /// stop it while the pointer is over the popup.
        /// </summary>
        DispatcherTimer hidePopupTimer;
        /// <summary>
        /// Entry clicked while a hover popup was open for it; while the pointer stays on that entry
        /// OnMouseMove does nothing, and moving anywhere else clears it.
        /// </summary>
        object hoverToSelectItem;
        readonly CustomizationActionsField menuAcions;
        /// <summary>
        /// Root items still waiting for their containers to load in NavigationPane mode;
        /// ManageNavigationItems removes each one as it loads and rebuilds the navigation items
        /// when the list becomes empty.
        /// </summary>
        List<object> savedRootItems;
        /// <summary>
        /// Containers shown by the overflow control; rebuilt by UpdateNavigationRootItems and by
        /// reorders of navigationItems.
        /// </summary>
        List<AccordionItem> overflowItems;

        /// <summary>
        /// Both theme handlers compare against this so a change to the theme already in use is
        /// ignored.
        /// </summary>
        string currentThemeName;

        /// <summary>
        /// Actions handed to a navigator through INavigatorClient.MenuActions.
        /// </summary>
        internal List<IBarManagerControllerAction> navigatorClientActions;
        /// <summary>
        /// Wrappers around overflowItems exposed as INavigatorClient.Items;
        /// UpdateNavigationRootItems replaces the whole collection rather than editing it.
        /// </summary>
        internal ObservableCollection<DevExpress.Garsator.Core.INavigationItem> navigationItems;
        /// <summary>
        /// Value reported by INavigatorClient.Compact; copied from CompactNavigation in
        /// SetInterfaceCompact.
        /// </summary>
        bool compact;
        /// <summary>
        /// Set by INavigatorClient.IsAttached; while true the control stays in NavigationPane mode
        /// and ViewMode changes are ignored.
        /// </summary>
        bool isAttachedClient;
        /// <summary>
        /// Backing delegate of the explicit INotifyPropertyChanged event, raised for Items,
        /// SelectedItem and Compact.
        /// </summary>
        PropertyChangedEventHandler propertyChanged;
        /// <summary>
        /// Guards CheckAddViewToLogicalTree so View is added as a logical child at most once.
        /// </summary>
        bool viewIsInLogicalTree;

        /// <summary>
        /// Handlers can veto selection of an item; RaiseCanSelectItem returns true when no handler
        /// is attached.
        /// </summary>
        public event EventHandler<CanSelectItemEventArgs> CanSelectItem;

        /// <summary>
        /// Field setup order matters: View, collapsedItems and SummaryCollapsedItem must exist
        /// before OnItemsSourceChanged runs at the end, because it reads all three.
        /// </summary>
        public AccordionControl() {
            _commands = new AccordionCommands(this);
            bringItemIntoView = new PostponedAction(() => ViewPresenter == null);
            itemsCore = new ObservableCollection<object>();
            itemsCore.CollectionChanged += ItemsCollectionChanged;
            // Any change of search text in the provider reruns filtering and expand validation.
            filterProvider = new AccordionFilterProvider();
            filterProvider.FilterChanged += (_d, _e) => UpdateFilterAndExpandState();
            menuAcions = new CustomizationActionsField(this, false);
            navigatorClientActions = new List<IBarManagerControllerAction>();

            // CreateView is virtual, so a subclass can supply its own view; it is bound to the
            // control and given its owner before anything else uses it.
            View = CreateView();
            AccordionView.SetCurrentView(this, View);
            AccordionHelper.BindViewToAccordion(this, View);
            View.SelectedItemChanged += View_SelectedItemChanged;
            View.SetOwner(this);
            collapsedItems = new ObservableCollection<object>();
            SummaryCollapsedItem = new object();
            // Runs before markup properties are applied; in unbound mode IsDataControllerReady is
            // still false, so the controller starts empty and OnInitialized repeats this call
            // later.
            OnItemsSourceChanged();

            Loaded += OnLoaded;
            Unloaded += OnUnloaded;
            // Before a new theme applies, the root and collapsed items are saved, every root
            // container is made visible, and the collapsed and overflow sources are emptied;
            // skipped in unbound mode or when the theme name is unchanged.
            ThemeManager.AddThemeChangingHandler(this, (s, e) => {
                if(e.ThemeName == currentThemeName || AccordionHelper.IsUnboundMode(this))
                    return;
                SaveRootItems();
                SetRootItemsVisibility(ItemVisibilityMode.Visible);
                SaveCollapsedItems();
                ClearCollapsedAndOverflowSources();
            });
            // After the theme applies, posts a dispatcher action that brings each saved collapsed
            // item into view, then records the theme name so a repeat of the same name is ignored.
            ThemeManager.AddThemeChangedHandler(this, (s, e) => {
                if(e.ThemeName == currentThemeName || AccordionHelper.IsUnboundMode(this))
                    return;
                PrepareUpdateCollapsedItemsOnThemeChanging();
                currentThemeName = e.ThemeName;
            });
            hidePopupTimer = AccordionHelper.CreateOneShotTimer(() => ClosePopup());
        }
        /// <summary>
        /// Template parts are resolved first because the summary item and header updates use them.
        /// A loaded, unbound control in NavigationPane mode re-runs UpdateViewMode so the new
        /// overflow control receives the root items.
        /// </summary>
        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
            UpdateTemplateParts();
            OnSummaryItemPositionChanged();
            if(IsNavigationPaneViewMode() && IsLoaded && AccordionHelper.IsUnboundMode(this)) {
                UpdateViewMode(AccordionViewMode.NavigationPane);
            }
            UpdateActualShowHeader();
        }
        /// <summary>
        /// Each part is detached from the old template element before the new one is read, so
        /// handlers and bindings never stay on elements of a previous template.
        /// </summary>
        void UpdateTemplateParts() {
            SearchControl = (AccordionSearchControl)GetTemplateChild(PART_SearchControl);
            ViewPresenter = (ContentPresenter)GetTemplateChild(PART_ViewPresenter);
            // The Closed handler moves from the old popup to the new one; OnPopupClosed is what
            // moves content back out of the popup.
            popup.Do(x => x.Closed -= OnPopupClosed);
            popup = GetTemplateChild(PART_AccordionPopup) as AccordionPopup;
            popup.Do(x => x.Closed += OnPopupClosed);
            contentContainer = (ContentControl)GetTemplateChild(PART_ContentContainer);
            popupContentContainer = (ContentControl)GetTemplateChild(PART_PopupContentContainer);
            collapsedItemsSelector.Do(x => BindingOperations.ClearBinding(this, SelectedCollapsedItemsProperty));
            collapsedItemsSelector = (ListBoxEdit)GetTemplateChild(PART_CollapsedItemsSelector);
            // The two-way binding to EditValue lets a pick in the collapsed selector set
            // SelectedCollapsedItems and, in the other direction, lets assignments in this class
            // change the selector's selection.
            collapsedItemsSelector.Do(x => BindingOperations.SetBinding(this, SelectedCollapsedItemsProperty, new Binding(BaseEdit.EditValueProperty.Name) { Source = x, Mode = BindingMode.TwoWay }));

            // If the old overflow control held items, its source is cleared and the flag makes the
            // new control receive overflowItems and re-select the current root, expanding it.
            bool hasOverflowItemsSource = false;
            overflowControl.Do(x => {
                hasOverflowItemsSource = x.ItemsSource != null;
                BindingOperations.ClearBinding(this, OverflowSelectedItemProperty);
                if(hasOverflowItemsSource)
                    x.ItemsSource = null;
            });
            overflowControl = (AccordionOverflowControl)GetTemplateChild(PART_OverflowControl);
            overflowControl.Do(x => BindingOperations.SetBinding(this, OverflowSelectedItemProperty, new Binding(AccordionOverflowControl.SelectedItemProperty.Name) { Source = x, Mode = BindingMode.TwoWay }));
            if(hasOverflowItemsSource) {
                ConnectOverflowItemsSource();
                UpdateOverflowSelectedItem(true);
            }
            BindingOperations.ClearBinding(this, IsContentCollapsedProperty);
            expander = (AccordionViewExpander)GetTemplateChild(PART_Expander);
            // Both expander flags are set from IsExpanded before the two-way binding is made,
            // because the binding copies the expander's value into IsContentCollapsed as soon as
            // it exists; for example IsExpanded false gives IsContentCollapsed true.
            expander.IsExpanded = IsExpanded;
            expander.IsContentCollapsed = !IsExpanded;
            expander.Do(x => BindingOperations.SetBinding(this, IsContentCollapsedProperty, new Binding(AccordionViewExpander.IsContentCollapsedProperty.Name) { Source = x, Mode = BindingMode.TwoWay }));
            controlContentContainer = (FrameworkElement)GetTemplateChild(PART_ControlContentContainer);
        }
        /// <summary>
        /// The constructor's OnItemsSourceChanged ran before markup was applied, so it is repeated
        /// when the tree comes from Items or from hierarchical data templates used without
        /// ItemTemplate or ItemTemplateSelector.
        /// </summary>
        protected override void OnInitialized(EventArgs e) {
            base.OnInitialized(e);
            bool hierarchicalDataTemplate = AccordionHelper.IsHierarchicalDataTemplateMode(this) && ItemTemplate == null && ItemTemplateSelector == null;
            if(hierarchicalDataTemplate || AccordionHelper.IsUnboundMode(this)) {
                OnItemsSourceChanged();
            }
        }
        public event EventHandler<AccordionSelectedItemChangedEventArgs> SelectedItemChanged {
            add { AddHandler(SelectedItemChangedEvent, value); }
            remove { RemoveHandler(SelectedItemChangedEvent, value); }
        }
        public event EventHandler<AccordionItemExpandedEventArgs> ItemExpanded {
            add { AddHandler(ItemExpandedEvent, value); }
            remove { RemoveHandler(ItemExpandedEvent, value); }
        }
        public event EventHandler<AccordionItemCollapsedEventArgs> ItemCollapsed {
            add { AddHandler(ItemCollapsedEvent, value); }
            remove { RemoveHandler(ItemCollapsedEvent, value); }
        }
        public event EventHandler<AccordionCustomItemFilterEventArgs> CustomItemFilter {
            add { AddHandler(CustomItemFilterEvent, value); }
            remove { RemoveHandler(CustomItemFilterEvent, value); }
        }
        public event EventHandler<AccordionSelectedRootItemChangedEventArgs> SelectedRootItemChanged {
            add { AddHandler(SelectedRootItemChangedEvent, value); }
            remove { RemoveHandler(SelectedRootItemChangedEvent, value); }
        }
        /// <summary>
        /// Command set bound to this control, created once in the constructor.
        /// </summary>
        public AccordionCommands Commands {
            get { return _commands; }
        }
        /// <summary>
        /// In unbound mode this collection, not ItemsSource, is what CreateDataController hands to
        /// the data controller.
        /// </summary>
        public ObservableCollection<object> Items {
            get { return itemsCore; }
        }
        /// <summary>
        /// Goes through SetIsExpanded, so the ExpandMode rules apply to calls from outside as well.
        /// </summary>
        public void ExpandItem(object item) {
            SetIsExpanded(item, true);
        }
        public void CollapseItem(object item) {
            SetIsExpanded(item, false);
        }
        /// <summary>
        /// Only one branch may be open in single-expand mode, so there only the first filtered root
        /// with children is opened, and only when no filtered root is open yet.
        /// </summary>
        public void ExpandAll() {
            if(AccordionHelper.IsSingleExpandMode(this)) {
                ExpandFirstRootItem();
            } else {
                dataController.ExpandAll();
            }
        }
        /// <summary>
        /// ValidateExpandState(false) runs afterwards, so in single-collapse mode the first root
        /// with children is reopened and one root always stays open.
        /// </summary>
        public void CollapseAll() {
            dataController.CollapseAll();
            ValidateExpandState(reset: false);
        }
        /// <summary>
        /// Deferred through the postponed action until a view presenter exists; with a presenter it
        /// runs on View at once.
        /// </summary>
        public void BringItemIntoView(object item) {
            bringItemIntoView.PerformPostpone(() => View.BringItemIntoView(item));
        }
        /// <summary>
        /// Bound mode is always ready; unbound mode waits for IsInitialized because Items is filled
        /// from markup before that point.
        /// </summary>
        bool IsDataControllerReady {
            get {
                return IsInitialized || !AccordionHelper.IsUnboundMode(this);
            }
        }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        protected AccordionDataController DataController { get { return dataController; } }

        /// <summary>
        /// Central rebuild for any change of source, templates, children rules or collection view
        /// use. Order: tear down the sync helper, refill the collapsed strip, recreate the data
        /// controller, give View the actual source, then attach a new sync helper and rerun
        /// filtering once the controller is ready.
        /// </summary>
        void OnItemsSourceChanged() {
            if(syncHelper != null) {
                syncHelper.UpdateBindableItemsCallback = null;
                syncHelper.Destroy();
                syncHelper = null;
            }
            // While collapsed, the strip is emptied and refilled with just the summary entry
            // before the new source arrives.
            if(IsContentCollapsed) {
                ClearCollapsedItemsSource();
                AccordionHelper.UpdateSummaryItemPosition(collapsedItems, SummaryCollapsedItem, this);
                ConnectCollapsedItemsSource();
            }
            UpdateDataController();
            // GetActualItemsSource may return collection view groups or the view's underlying
            // source instead of ItemsSource itself.
            View.ItemsSource = GetActualItemsSource();
            if(IsDataControllerReady) {
                syncHelper = new ItemsControlSyncCollectionHelper(View, Items);
                UpdateFilterAndExpandState();
            }
            // A loaded navigation pane rebuilds its overflow and navigator items right away.
            if(IsLoaded && ActualViewMode == AccordionViewMode.NavigationPane) {
                UpdateNavigationPaneItemsCore();
            }
            // The callback is attached after the refresh above; the next rebuild clears it again
            // before destroying this helper.
            syncHelper.Do(x =>
                x.UpdateBindableItemsCallback = UpdateNavigationPaneItems);
            // A new source may be a different ICollectionView, so current-item syncing is rewired
            // every time.
            OnIsSynchronizedWithCurrentItemChanged();
        }
        /// <summary>
        /// Saves bound root items when the control's Visibility is Collapsed, reapplies selection
        /// rules, rebuilds overflow items, and restores the summary entry when the control is
        /// collapsed.
        /// </summary>
        void UpdateNavigationPaneItemsCore() {
            if(CanSaveBoundRootItems()) SaveRootItems();
            OnSelectionModeChanged();
            ClearCollapsedAndOverflowSources();
            UpdateNavigationRootItems();
            if(!IsExpanded)
                OnSummaryItemPositionChanged();
        }
        /// <summary>
        /// Besides the rebuild, drops SelectedRootItem when the new hierarchy no longer holds it.
        /// </summary>
        void UpdateNavigationPaneItems() {
            if(IsLoaded && ActualViewMode == AccordionViewMode.NavigationPane) {
                UpdateNavigationPaneItemsCore();
                if(!IsValidItem(SelectedRootItem)) {
                    SelectedRootItem = null;
                }
            }
        }
        /// <summary>
        /// The old controller is unhooked and destroyed before the new one is created, so events
        /// from a stale hierarchy never reach this control.
        /// </summary>
        void UpdateDataController() {
            if(dataController != null) {
                dataController.ItemExpandStateChanged -= DataController_ItemExpandStateChanged;
                dataController.HierarchyChanged -= DataController_HierarchyChanged;
                dataController.Destroy();
            }
            dataController = CreateDataController();
            dataController.ItemExpandStateChanged += DataController_ItemExpandStateChanged;
            dataController.HierarchyChanged += DataController_HierarchyChanged;
        }
        /// <summary>
        /// Dispatcher.Invoke runs the body on the UI thread and blocks the caller until it
        /// finishes; called on the UI thread it runs inline. The container is refreshed and root
        /// highlighting checked before the routed event is raised.
        /// </summary>
        void DataController_ItemExpandStateChanged(object sender, ItemExpandStateChangedEventArgs e) {
            Dispatcher.Invoke((Action)(() => {
                this.itemCollapsing = !e.IsExpanded;
                UpdateItemContainer(e.Item);
                ValidateRootItemsHighlighting();
                if(e.IsExpanded) {
                    RaiseEvent(new AccordionItemExpandedEventArgs(this, e.Item));
                } else {
                    RaiseEvent(new AccordionItemCollapsedEventArgs(this, e.Item));
                }
                itemCollapsing = false;
            }));
        }
        /// <summary>
        /// Reapplies View's filter when the filtered set changed under an active filter, in bound
        /// mode only when root items did not change. Then expand rules, view refresh and forced
        /// container expansion run, and after a reset or deletion SelectedItem is cleared if its
        /// item is gone.
        /// </summary>
        void DataController_HierarchyChanged(object sender, HierarchyChangedEventArgs e) {
            Dispatcher.Invoke((Action)(() => {
                if(e.FilteredItemsChanged && filterProvider.HasFilter) {
                    if(AccordionHelper.IsUnboundMode(this) || !e.IsRootItemsChanged) {
                        AccordionHelper.UpdateFilter(View, View.FilterPredicate);
                    }
                }
                ValidateExpandState(false);
                View.OnHierarchyChanged();
                ExpandContainersForce();
                if(e.ChangedType == ListChangedType.Reset || e.ChangedType == ListChangedType.ItemDeleted) {
                    if(!IsValidItem(SelectedItem))
                        SetCurrentValue(SelectedItemProperty, null);
                }
            }));
        }
        /// <summary>
        /// Until IsDataControllerReady the controller gets null items; unbound mode gives Items,
        /// bound mode the actual items source, which can be collection view groups.
        /// </summary>
        AccordionDataController CreateDataController() {
            IEnumerable items = null;
            if(IsDataControllerReady)
                items = AccordionHelper.IsUnboundMode(this) ? (IEnumerable)Items : GetActualItemsSource();
            return new AccordionDataController(items, CreateGetChildrenFunc(), CreateGetDefaultExpandStateFunc(), GetDisplayMemberPath);
        }
        /// <summary>
        /// Decides whether an item starts expanded. Unbound: the AccordionItem's own IsExpanded, or
        /// true when AutoExpandAllItems is set and the item has children. Bound: only the second
        /// rule. Example: AutoExpandAllItems true, a bound item with children gives true and a leaf
        /// gives false.
        /// </summary>
        Func<object, bool, bool> CreateGetDefaultExpandStateFunc() {
            Func<bool, bool> getIsAutoExpanded = hasChildren => this.AutoExpandAllItems && hasChildren;
            if(AccordionHelper.IsUnboundMode(this)) {
                return (item, hasChildren) => (item as AccordionItem).Return(x => x.IsExpanded, () => false) || getIsAutoExpanded(hasChildren);
            } else {
                return (_item, hasChildren) => getIsAutoExpanded(hasChildren);
            }
        }
        /// <summary>
        /// Returns the children lookup the data controller calls per item, yielding the children,
        /// an optional display member path and a cache. Each call replaces childrenHelper, so the
        /// field always belongs to the latest controller.
        /// </summary>
        Func<object, object, Tuple<IEnumerable, string, Dictionary<object, IEnumerable>>> CreateGetChildrenFunc() {
            HierarchicalDataTemplateHelper templateHelper = new HierarchicalDataTemplateHelper(this);
            childrenHelper = new CustomChildrenHelper(this);
            return (parent, item) => {
                // An unbound AccordionItem supplies its own Items when it is itself unbound,
                // otherwise its ItemsSource; no path or cache is returned.
                if(AccordionHelper.IsUnboundMode(this)) {
                    var accordionItem = item as AccordionItem;
                    if(accordionItem != null) {
                        IEnumerable itemsSource = AccordionHelper.IsUnboundMode(accordionItem) ? accordionItem.Items : accordionItem.ItemsSource;
                        return new Tuple<IEnumerable, string, Dictionary<object, IEnumerable>>(itemsSource, null, null);
                    }
                }
                IEnumerable children;
                string displayMemberPath;
                Dictionary<object, IEnumerable> timelinessCache;
                // Other items try the ChildrenSelector or ChildrenPath rules first, and
                // hierarchical data templates are the fallback.
                if(childrenHelper.TryGetCustomChildren(item, out children, out displayMemberPath, out timelinessCache)) {
                    return new Tuple<IEnumerable, string, Dictionary<object, IEnumerable>>(children, displayMemberPath, timelinessCache);
                } else {
                    return new Tuple<IEnumerable, string, Dictionary<object, IEnumerable>>(templateHelper.GetChildren(parent, item), null, timelinessCache);
                }
            };
        }
        /// <summary>
        /// With AutoExpandAllItems, each expanded item's existing container is forced open; items
        /// without a container are skipped.
        /// </summary>
        void ExpandContainersForce() {
            if(AutoExpandAllItems)
                dataController.ExpandedItems.ForEach(item => View.GetActualContainer(item).Do(container => container.IsExpanded = true));
        }
        /// <summary>
        /// These three pass-throughs leave hierarchy and expand state with the data controller.
        /// </summary>
        internal IEnumerable<object> GetAncestors(object item, bool includeSelf = false) {
            return dataController.GetAncestors(item, includeSelf);
        }
        internal bool GetIsExpanded(object item) {
            return dataController.GetIsExpanded(item);
        }
        internal int GetItemLevel(object item) {
            return dataController.GetItemLevel(item);
        }

        /// <summary>
        /// The setter reacts only to a different presenter, moving View into it.
        /// </summary>
        ContentPresenter ViewPresenter {
            get {
                return _viewPresenter;
            }
            set {
                if(_viewPresenter != value) {
                    var oldPresenter = _viewPresenter;
                    _viewPresenter = value;
                    OnViewPresenterChanged(oldPresenter);
                }
            }
        }
        /// <summary>
        /// Virtual factory called once from the constructor.
        /// </summary>
        protected virtual AccordionView CreateView() { return new AccordionView(); }
        /// <summary>
        /// The old presenter's Content is cleared first because View can have only one visual
        /// parent; then pending bring-into-view requests run.
        /// </summary>
        void OnViewPresenterChanged(ContentPresenter oldPresenter) {
            if(oldPresenter != null) {
                oldPresenter.Content = null;
            }
            if(ViewPresenter != null) {
                ViewPresenter.Content = View;
                bringItemIntoView.Perform();
            }
        }
        /// <summary>
        /// Null or unknown items are ignored, so callers can pass old or stale selections.
        /// </summary>
        void UpdateItemContainer(object item) {
            if(IsValidItem(item))
                View.UpdateContainer(item);
        }
        /// <summary>
        /// In unbound mode the first change to Items adds View as a logical child; later changes do
        /// nothing here.
        /// </summary>
        void ItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
            if(AccordionHelper.IsUnboundMode(this)) {
                CheckAddViewToLogicalTree();
            }
        }
        /// <summary>
        /// Reads the attached IsVirtualizing value on this control, which CoerceIsVirtualizing ties
        /// to AllowVirtualization.
        /// </summary>
        internal bool VirtualizationEnabled() {
            return VirtualizingPanel.GetIsVirtualizing(this);
        }
        /// <summary>
        /// reset is true when ExpandMode changes or a filter is active, and then single-expand mode
        /// collapses all. Single-collapse mode reopens the first root with children when none is
        /// open. CollapseAll calls back here with reset false, so the recursion stops after one
        /// level.
        /// </summary>
        void ValidateExpandState(bool reset) {
            if(reset && AccordionHelper.IsSingleExpandMode(this))
                CollapseAll();
            if(AccordionHelper.IsSingleCollapseMode(this))
                ExpandFirstRootItem();
            ValidateRootItemsHighlighting();
        }
        /// <summary>
        /// Looks only at roots passing the filter. Example: roots A (no children), B and C
        /// (children), none open: B is expanded. If any filtered root is already open, nothing
        /// changes.
        /// </summary>
        void ExpandFirstRootItem() {
            var roots = dataController.RootItems.Where(x => dataController.GetIsFiltered(x));
            bool isAnyRootOpen = roots.Where(x => dataController.GetIsExpanded(x)).Any();
            if(!isAnyRootOpen) {
                var firstItem = roots.FirstOrDefault(x => dataController.HasChildren(x));
                firstItem.Do(x => SetIsExpanded(x, true));
            }
        }
        /// <summary>
        /// Only in single-collapse mode do expanded roots get a highlight refresh.
        /// </summary>
        void ValidateRootItemsHighlighting() {
            if(AccordionHelper.IsSingleCollapseMode(this)) {
                AccordionHelper.GetExpandedRootItems(dataController).ForEach(item => View.UpdateContainerHighlighting(item));
            }
        }
        /// <summary>
        /// Expanding in single-expand mode goes through ExpandSingleBranch; every other case asks
        /// the controller directly with raiseUpdate.
        /// </summary>
        internal void SetIsExpanded(object item, bool isExpanded) {
            if(isExpanded && AccordionHelper.IsSingleExpandMode(this)) {
                AccordionExpandHelper.ExpandSingleBranch(dataController, item);
                return;
            } 
            dataController.SetIsExpanded(item, isExpanded, raiseUpdate: true);
        }
        /// <summary>
        /// False for null, unknown or childless items. In single-collapse mode a collapse is
        /// refused only for the one expanded filtered root. Example: expanded {A}: collapsing A
        /// gives false, B gives true; expanded {A, B}: Skip(1).Any() is true before SingleOrDefault
        /// could meet two items.
        /// </summary>
        internal bool CanSetIsExpanded(object item, bool isExpanded) {
            if(item == null || !IsValidItem(item) || !dataController.HasChildren(item))
                return false;
            if(AccordionHelper.IsSingleCollapseMode(this) && !isExpanded) {
                var filteredPredicate = AccordionHelper.GetExpandedRootItems(dataController).Where(x => dataController.GetIsFiltered(x));
                return filteredPredicate.Skip(1).Any() || (filteredPredicate.SingleOrDefault() != item);
            }
            return true;
        }
        /// <summary>
        /// The handler is always removed first so it is never added twice, and added back only when
        /// syncing is allowed.
        /// </summary>
        void OnIsSynchronizedWithCurrentItemChanged() {
            ICollectionView view = GetCollectionView();
            UnsubscribeCollectionViewCurrentChanged(view);
            if(CanSynchronizeCurrentItem()) {
                SynchronizeCurrentItem();
                SubscribeCollectionViewCurrentChanged(view);
            }
        }
        /// <summary>
        /// No collection view: ItemsSource as is. A collection view with groups and
        /// AllowCollectionView: its Groups. Any other collection view: the source extracted from it
        /// with property-changed notifications.
        /// </summary>
        IEnumerable GetActualItemsSource() {
            ICollectionView collectionView = GetCollectionView();
            if(collectionView == null)
                return ItemsSource;
            if(AllowCollectionView && CollectionViewHasGroups()) {
                return collectionView.Groups;
            } else {
                return DataBindingHelper.ExtractDataSourceFromCollectionView(collectionView, ItemPropertyNotificationMode.PropertyChanged);
            }
        }
        /// <summary>
        /// With no selection, the view's current item becomes SelectedItem; otherwise the view's
        /// current item follows SelectedItem when the view contains it.
        /// </summary>
        void SynchronizeCurrentItem() {
            ICollectionView view = GetCollectionView();
            if(SelectedItem == null) {
                UpdateSelectedItemFromCollectionView(view);
            } else {
                if(view.Contains(SelectedItem)) {
                    view.MoveCurrentTo(SelectedItem);
                }
            }
        }
        /// <summary>
        /// CurrentChangedEventManager is WPF's weak event manager, so the subscription does not
        /// keep this control alive.
        /// </summary>
        void SubscribeCollectionViewCurrentChanged(ICollectionView view) {
            view.Do(x => CurrentChangedEventManager.AddHandler(x, OnCollectionViewCurrentChanged));
        }
        void UnsubscribeCollectionViewCurrentChanged(ICollectionView view) {
            view.Do(x => CurrentChangedEventManager.RemoveHandler(x, OnCollectionViewCurrentChanged));
        }
        void OnCollectionViewCurrentChanged(object sender, EventArgs e) {
            UpdateSelectedItemFromCollectionView((ICollectionView)sender);
        }
        /// <summary>
        /// Needs IsSynchronizedWithCurrentItem, an ICollectionView source and a selection mode
        /// other than None.
        /// </summary>
        bool CanSynchronizeCurrentItem() {
            return IsSynchronizedWithCurrentItem && GetCollectionView() != null && SelectionMode != Accordion.SelectionMode.None;
        }
        bool CollectionViewHasGroups() {
            ICollectionView view = GetCollectionView();
            return view != null && view.Groups != null && view.Groups.Any();
        }
        /// <summary>
        /// Assigned through SelectedItem, so coercion can refuse the view's current item.
        /// </summary>
        void UpdateSelectedItemFromCollectionView(ICollectionView view) {
            SelectedItem = view.CurrentItem;
        }
        /// <summary>
        /// Null whenever ItemsSource is not itself an ICollectionView.
        /// </summary>
        ICollectionView GetCollectionView() {
            return ItemsSource as ICollectionView;
        }
        /// <summary>
        /// Runs only when the change did not start inside this control; copies the view's selection
        /// when it differs and is allowed, using SetCurrentValue so bindings on SelectedItem
        /// remain.
        /// </summary>
        void View_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e) {
            _selectionLocker.DoLockedActionIfNotLocked(() => {
                if(SelectedItem != View.SelectedItem && AllowSelectItem(View.SelectedItem)) {
                    SetCurrentValue(SelectedItemProperty, View.SelectedItem);
                }
            });
        }
        /// <summary>
        /// raiseUpdate records whether the caller was already inside a _selectionLocker region, as
        /// UpdateFilter is. Old and new containers are refreshed under the lock, so
        /// View_SelectedItemChanged ignores the view's echo.
        /// </summary>
        void OnSelectedItemChanged(object oldSelectedItem, bool raiseChangedEvent = true) {
            bool raiseUpdate = !_selectionLocker.IsLocked;
            _selectionLocker.DoLockedAction(() => {
                if(raiseUpdate) {
                    UpdateItemContainer(oldSelectedItem);
                    UpdateItemContainer(SelectedItem);
                }
            });
            // Items hidden by the filter or not selectable are not scrolled to.
            if(BringSelectedItemIntoView && CanFocusItem(SelectedItem)) {
                if(!VirtualizationEnabled()) View.selectionLocker.Lock();
                BringItemIntoView(SelectedItem);
            }
            if(raiseChangedEvent) {
                RaiseEvent(new AccordionSelectedItemChangedEventArgs(this, oldSelectedItem, SelectedItem));
            }
            // While collapsed in Select mode, the old item is swapped for the new one in the
            // collapsed strip's selection.
            if(CollapsedItemClickAction == CollapsedItemClickAction.Select && !IsExpanded) {
                SelectedCollapsedItems = AccordionHelper.CreateCollectionWithoutItem(SelectedCollapsedItems, oldSelectedItem, this);
                SelectedCollapsedItems = AccordionHelper.CreateCollectionWithNewAccordionItem(SelectedCollapsedItems, collapsedItems, SelectedItem, this);
            }
            // Finally the navigation root and the collection view's current item follow the new
            // selection.
            UpdateRootItemOnSelectedItemChanged();
            if(CanSynchronizeCurrentItem()) SynchronizeCurrentItem();
        }
        /// <summary>
        /// SelectionMode None forces null; a disallowed item keeps the current SelectedItem.
        /// Example: in Group display with SubItem unit, assigning a root item leaves the old
        /// selection in place.
        /// </summary>
        object CoerceSelectedItem(object newValue) {
            if(SelectionMode == SelectionMode.None)
                return null;
            return AllowSelectItem(newValue) ? newValue : SelectedItem;
        }
        /// <summary>
        /// Also reused for SelectionUnit, RootItemDisplayMode and view mode changes: clears a
        /// selection the new rules forbid, then rewires current-item syncing.
        /// </summary>
        void OnSelectionModeChanged() {
            if(!AllowSelectItem(SelectedItem)) {
                SetCurrentValue(SelectedItemProperty, null);
            }
            OnIsSynchronizedWithCurrentItemChanged();
        }
        internal bool GetIsSelected(object item) {
            return item == SelectedItem;
        }
        /// <summary>
        /// Blocks only top-level items, and only when the actual unit is SubItem and roots display
        /// as groups; unknown items and nested items pass. Example: a level-0 item in that setup
        /// gives false, a level-1 item true.
        /// </summary>
        internal bool AllowSelectItem(object item) {
            if(SelectionMode == SelectionMode.None)
                return false;
            return (AccordionHelper.GetActualSelectionUnit(this) != SelectionUnit.SubItem || RootItemDisplayMode != RootItemDisplayMode.Group)
                   || !IsValidItem(item) || (dataController.GetItemLevel(item) != 0);
        }
        /// <summary>
        /// Focusable means known to the controller, passing the filter, and selectable.
        /// </summary>
        bool CanFocusItem(object item) {
            return IsValidItem(item) && dataController.GetIsFiltered(item) && AllowSelectItem(item);
        }
        /// <summary>
        /// All handlers share one args object, so the last handler to set CanSelect decides.
        /// </summary>
        internal bool RaiseCanSelectItem(object item) {
            if (CanSelectItem == null) return true;
            CanSelectItemEventArgs eventArgs = new CanSelectItemEventArgs(item, true);
            CanSelectItem(this, eventArgs);
            return eventArgs.CanSelect;
        }
        /// <summary>
        /// Root element captured by Subscribe, so Unsubscribe detaches from the same element even
        /// if the tree has changed since.
        /// </summary>
        UIElement Root { get; set; }
        UIElement GetRootElement() { return LayoutHelper.GetRoot(this); }
        /// <summary>
        /// Loaded can fire more than once; sources disconnected by OnUnloaded are reconnected here,
        /// and compact state is applied only the first time.
        /// </summary>
        void OnLoaded(object sender, RoutedEventArgs e) {
            Subscribe();
            ConnectCollapsedItemsSource();
            ConnectOverflowItemsSource();
            if(onStartup) {
                SetInterfaceCompact();
            }
            if(IsNavigationPaneViewMode())
                UpdateViewMode(AccordionViewMode.NavigationPane);
            onStartup = false;
            if(CanSaveBoundRootItems()) SaveRootItems();
        }
        void OnUnloaded(object sender, RoutedEventArgs e) {
            Unsubscribe();
            DisconnectCollapsedAndOverflowSources();
        }
        /// <summary>
        /// Unsubscribe runs first so repeated Loaded events never double the handlers.
        /// handledEventsToo is true, so clicks and moves already handled by child elements still
        /// reach the popup logic.
        /// </summary>
        void Subscribe() {
            Unsubscribe();
            var root = GetRootElement();
            Root = root;
            if(root == null) return;
            Window window = root as Window;
            if(window != null) {
                window.Activated += ClosePopupOnWindowAction;
                window.Deactivated += ClosePopupOnWindowAction;
                window.StateChanged += ClosePopupOnWindowAction;
                window.SizeChanged += ClosePopupOnWindowAction;
                window.LocationChanged += ClosePopupOnWindowAction;
                window.MouseLeave += OnMouseLeaveWindow;
            }
            root.AddHandler(UIElement.PreviewMouseLeftButtonDownEvent, new MouseButtonEventHandler(ClickOnElement), true);
            root.AddHandler(UIElement.MouseMoveEvent, new MouseEventHandler(OnMouseMove), true);
        }
        /// <summary>
        /// Removal works with new delegate instances because delegates compare equal by target and
        /// method.
        /// </summary>
        void Unsubscribe() {
            var root = Root;
            Root = null;
            if(root == null) return;
            Window window = root as Window;
            if(window != null) {
                window.Activated -= ClosePopupOnWindowAction;
                window.Deactivated -= ClosePopupOnWindowAction;
                window.StateChanged -= ClosePopupOnWindowAction;
                window.SizeChanged -= ClosePopupOnWindowAction;
                window.LocationChanged -= ClosePopupOnWindowAction;
                window.MouseLeave -= OnMouseLeaveWindow;
            }
            root.RemoveHandler(UIElement.PreviewMouseLeftButtonDownEvent, new MouseButtonEventHandler(ClickOnElement));
            root.RemoveHandler(UIElement.MouseMoveEvent, new MouseEventHandler(OnMouseMove));
        }
        /// <summary>
        /// Window activation, state, size or position changes close the popup, but only while the
        /// control is collapsed.
        /// </summary>
        void ClosePopupOnWindowAction(object sender, EventArgs e) {
            if(popup != null && !IsExpanded) {
                ClosePopup();
            }
        }
        /// <summary>
        /// popupAction, reason and source are updated even when the popup is already open, which
        /// lets hover keep the timer stopped; content moves into the popup only when it actually
        /// opens.
        /// </summary>
        void OpenPopup(object collapsedItem, AccordionHelper.PopupOpenReason popupOpenReason, Action popupAction) {
            if(!AccordionHelper.CanShowItemsPopup(collapsedItem, this))
                return;
            popupAction();
            this.popupOpenReason = popupOpenReason;
            popupSourceItem = collapsedItem;
            if(popup.Return(p => p.IsOpen, () => false))
                return;
            AccordionHelper.MoveContent(contentContainer, popupContentContainer);
            popup.Do(x => {
                x.UpdateSizeAndOffset();
                x.IsOpen = true;
            });
        }
        /// <summary>
        /// Removes the popup's source entry from the collapsed selection, closes the popup, stops
        /// its timer and resets the reason to Select; OnPopupClosed then moves content back.
        /// </summary>
        public void ClosePopup() {
            if(itemsCore != null) {
                SelectedCollapsedItems = AccordionHelper.CreateCollectionWithoutItem(SelectedCollapsedItems, popupSourceItem, this);
            }
            popup.Do(x => x.IsOpen = false);
            AccordionHelper.StopTimer(hidePopupTimer);
            popupOpenReason = AccordionHelper.PopupOpenReason.Select;
        }
        /// <summary>
        /// Content returns to its normal container after any close, including closes the popup
        /// starts itself.
        /// </summary>
        void OnPopupClosed(object sender, EventArgs e) {
            AccordionHelper.MoveContent(popupContentContainer, contentContainer);
            popupSourceItem = null;
        }
        /// <summary>
        /// By precedence the first test is VirtualizationEnabled() || (not design mode &amp;&amp;
        /// not in visual tree), and either returns early. With onLoaded the item goes to navigation
        /// pane bookkeeping; otherwise its collapsed entry is moved or removed and the collapsed
        /// selection updated.
        /// </summary>
        internal void ItemChangedProcessing(AccordionItem item, bool onLoaded = false) {
            if(VirtualizationEnabled() || !POCOViewModelExtensions.IsInDesignMode(this) && !item.IsInVisualTree()) {
                return;
            } else if(onLoaded) {
                ManageNavigationItems(item);
            } else {
                // forceRemoveItem drops the entry when the navigation pane select rules reject
                // keeping it, or when navigation pane ShowItems mode meets a nested item.
                bool forceRemoveItem =
                    (AccordionHelper.KeepItemOnNavigationPaneSelectMode(item, this, dataController) == false)
                    || (AccordionHelper.IsNavigationPaneShowItemsMode(this) && item.ItemLevel > 0);
                AccordionHelper.UpdateColapsedItemPosition(collapsedItems, item, this, forceRemoveItem);
                ConnectCollapsedItemsSource();
                RemoveSelectedCollapsedItemOnSelectMode(item, forceRemoveItem);
                AddSelectedCollapsedItemOnSelectMode();
            }
        }
        /// <summary>
        /// Without animation or before loading the switch applies at once: if IsContentCollapsed
        /// still equals IsExpanded it is corrected and its callback runs ChangeExpandView,
        /// otherwise ChangeExpandView runs directly. Example: IsExpanded becomes false with
        /// IsContentCollapsed false, so it is set to true. With animation, ChangeExpandView is
        /// reached only through the expander's binding.
        /// </summary>
        void OnIsExpandedChanged() {
            expander.Do(x => x.IsExpanded = IsExpanded);
            if(!AllowAnimation || !IsLoaded) {
                if(IsContentCollapsed == IsExpanded) {
                    IsContentCollapsed = !IsExpanded;
                } else {
                    ChangeExpandView();
                }
            }
        }
        void IsContentCollapsedChanged(object newValue) {
            ChangeExpandView();
        }
        /// <summary>
        /// Expanded: the collapsed strip and its selection are cleared, and roots are shown again
        /// outside navigation pane. Collapsed: the width limit is lifted, the summary entry placed,
        /// and the strip connected and selected.
        /// </summary>
        void ChangeExpandView() {
            IsExpandedView = IsExpanded;
            if(this.IsExpanded) {
                ClearCollapsedItemsSource();
                SelectedCollapsedItems = null;
                if(ActualViewMode != AccordionViewMode.NavigationPane) {
                    SetRootItemsVisibility(ItemVisibilityMode.Visible);
                }
            } else {
                RemoveRestrictionOfMaxWidth();
                AccordionHelper.UpdateSummaryItemPosition(collapsedItems, SummaryCollapsedItem, this);
                ConnectCollapsedItemsSource();
                AddSelectedCollapsedItemOnSelectMode();
            }
        }
        /// <summary>
        /// Never changes the value. An animated collapse of a loaded control pins MaxWidth to the
        /// current ActualWidth; every other case clears that limit.
        /// </summary>
        bool CoerceIsExpanded(bool newValue) {
            if(newValue != IsExpanded && !newValue && AllowAnimation && IsLoaded) {
                RestrictContentMaxWidth();
            } else {
                RemoveRestrictionOfMaxWidth();
            }
            return newValue;
        }
        /// <summary>
        /// Reinserts the summary marker at the position SummaryItemPosition asks for and reconnects
        /// the strip.
        /// </summary>
        void OnSummaryItemPositionChanged() {
            AccordionHelper.UpdateSummaryItemPosition(collapsedItems, SummaryCollapsedItem, this);
            ConnectCollapsedItemsSource();
        }
        /// <summary>
        /// In navigation pane mode the strip is rebuilt from just the summary entry; afterwards
        /// ShowItems clears the selection and Select selects the entry of SelectedItem.
        /// </summary>
        void OnCollapsedItemClickActionChanged() {
            if(ActualViewMode == AccordionViewMode.NavigationPane) {
                collapsedItems.Clear();
                AccordionHelper.UpdateSummaryItemPosition(collapsedItems, SummaryCollapsedItem, this);
            }
            AccordionHelper.SetSingleCollapsedItem(collapsedItems, this);
            if(CollapsedItemClickAction == CollapsedItemClickAction.ShowItems) {
                SelectedCollapsedItems = null;
            } else {
                AddSelectedCollapsedItemOnSelectMode();
            }
        }
        void AddSelectedCollapsedItemOnSelectMode() {
            if(CollapsedItemClickAction == CollapsedItemClickAction.Select) {
                SelectedCollapsedItems = AccordionHelper.CreateCollectionWithNewAccordionItem(SelectedCollapsedItems, collapsedItems, SelectedItem, this);
            }
        }
        /// <summary>
        /// Drops an item's entry from the selection when forced or when the item is not shown in
        /// collapsed mode.
        /// </summary>
        void RemoveSelectedCollapsedItemOnSelectMode(AccordionItem removedItem, bool forceRemoveItem = false) {
            if(CollapsedItemClickAction == CollapsedItemClickAction.Select) {
                if(forceRemoveItem || !AccordionHelper.GetActualShowInCollapsedMode(removedItem, this)) {
                    SelectedCollapsedItems = AccordionHelper.CreateCollectionWithoutItem(SelectedCollapsedItems, removedItem, this);
                }
            }
        }
        /// <summary>
        /// Ignored when popups open on hover, and only a newly added entry matters. Selection
        /// updates are posted to the dispatcher so they run after the current binding update:
        /// ShowItems narrows the selection to that entry; Select restores the old selection when
        /// the item refuses selection, else selects the item. The popup opens for the entry in both
        /// modes.
        /// </summary>
        void OnSelectedCollapsedItemsChanged(DependencyPropertyChangedEventArgs e) {
            if(AccordionHelper.PopupOpenOnHover(this))
                return;
            AccordionHelper.GetAddedItem(e.OldValue as IList<object>, e.NewValue as IList<object>).Do(item => {
                UpdateItemsVisibilityOnCollapseMode(item);
                if(CollapsedItemClickAction == CollapsedItemClickAction.ShowItems) {
                    Dispatcher.BeginInvoke(new Action(() => SelectedCollapsedItems = item.YieldToArray().ToList()));
                }
                if(CollapsedItemClickAction == CollapsedItemClickAction.Select && !AccordionHelper.IsSummaryItem(item, this)) {
                    Dispatcher.BeginInvoke(new Action(() => {
                        var accordionItem = (AccordionItem)item;
                        if(!accordionItem.GetUICanSelect(false)) {
                            SelectedCollapsedItems = e.OldValue as IList<object>;
                        } else {
                            accordionItem.IsSelected = true;
                        }
                    }));
                }
                OpenPopup(item, AccordionHelper.PopupOpenReason.Select, () => { });
            });
        }
        /// <summary>
        /// Runs only while collapsed with ShowPopupOnHover. Order matters: over the popup panel the
        /// hide timer stops; over the entry just clicked nothing happens; over empty space or an
        /// entry without sub-items the hide timer starts; otherwise the hovered entry's items are
        /// shown and the popup opens.
        /// </summary>
        void OnMouseMove(object sender, MouseEventArgs e) {
            DependencyObject source = e.OriginalSource as DependencyObject;
            if(IsExpandedView || !ShowPopupOnHover) return;
            // stop timer when mouse over collapsed items panel
            if(HandleMouseOverCollapsedPanel(source)) return;
            object hoveredItem = AccordionHelper.GetClickedItem(collapsedItemsSelector, source);
            if(HandleHoverToSelectItem(hoveredItem) || HandleMouseOverCollapsedItems(hoveredItem)) {
                return;
            }
            UpdateItemsVisibilityOnCollapseMode(hoveredItem);
            OpenPopup(hoveredItem, AccordionHelper.PopupOpenReason.Hover, () => AccordionHelper.StopTimer(hidePopupTimer));
        }
        /// <summary>
        /// Ignored while expanded, for clicks inside a popup opened by selection, and for clicks
        /// inside a hover popup, which post a hover selection. A click outside any entry closes the
        /// popup.
        /// </summary>
        void ClickOnElement(object sender, MouseButtonEventArgs e) {
            DependencyObject source = e.OriginalSource as DependencyObject;
            if(IsExpandedView || (IsCollapsedPanelElement(source) && popupOpenReason == AccordionHelper.PopupOpenReason.Select) || HoverToSelectProceed(() => IsCollapsedPanelElement(source))) {
                return;
            }
            ListBoxEditItem parentItem = null;
            object clickedItem = AccordionHelper.GetClickedItem(collapsedItemsSelector, source, out parentItem);
            if(clickedItem == null) {
                ClosePopup();
                return;
            }
            // Clicking the entry whose hover popup is open turns it into a selection and remembers
            // the entry for OnMouseMove.
            if(HoverToSelectProceed(() => clickedItem == popupSourceItem)) {
                hoverToSelectItem = clickedItem;
                return;
            }
            AccordionItem updatedItem = clickedItem as AccordionItem;
            // When the clicked entry is already selected the source is forgotten, except in Select
            // mode when the summary entry is also selected and the click is not on it.
            if(AccordionHelper.SelectedItemsContainsItem(SelectedCollapsedItems, clickedItem) && (CollapsedItemClickAction != CollapsedItemClickAction.Select || !AccordionHelper.SelectedItemsContainsItem(SelectedCollapsedItems, SummaryCollapsedItem) || clickedItem == SummaryCollapsedItem)) {
                popupSourceItem = null;
            }
            // Select mode always closes the popup; otherwise it closes for an already selected
            // entry or when the helper says an unselected click should close it.
            if(CollapsedItemClickAction == CollapsedItemClickAction.Select || AccordionHelper.SelectedItemsContainsItem(SelectedCollapsedItems, clickedItem) || AccordionHelper.CanClosePopupOnUnselectedItemClick(updatedItem, CollapsedItemClickAction, 0)) {
                ClosePopup();
            }
            // In Select mode, a click on a non-summary entry that is already selected or cannot be
            // selected is marked handled and focus goes to its list item; the item's command runs
            // either way.
            if(CollapsedItemClickAction == CollapsedItemClickAction.Select) {
                HandleClickOnSelectMode(clickedItem, () => {
                    e.Handled = true;
                    parentItem.Focus();
                });
                updatedItem.Do(x => x.ExecuteCommand());
            } else {
                HandleClickOnShowItemsMode(updatedItem, () => {
                    e.Handled = true;
                });
            }
        }
        void HandleClickOnSelectMode(object clickedItem, Action handledAction) {
            if(!AccordionHelper.IsSummaryItem(clickedItem, this) && (AccordionHelper.SelectedItemsContainsItem(SelectedCollapsedItems, clickedItem) || !AllowSelectItem(AccordionHelper.GetItemFromContainer((AccordionItem)clickedItem)))) {
                handledAction();
            }
        }
        /// <summary>
        /// Returns true for a leaf or nested entry, which has no sub-items to show in a popup; also
        /// used by hover and Space key checks.
        /// </summary>
        bool HandleClickOnShowItemsMode(AccordionItem clickedItem, Action handledAction) {
            if(clickedItem != null && (!clickedItem.HasItems || clickedItem.ItemLevel != 0)) {
                handledAction();
                return true;
            }
            return false;
        }
        /// <summary>
        /// True when the element lies inside the popup content container.
        /// </summary>
        bool IsCollapsedPanelElement(DependencyObject clickedElement) {
            return LayoutHelper.IsChildElement(popupContentContainer, clickedElement);
        }
        void ConnectCollapsedItemsSource() {
            collapsedItemsSelector.Do(x => x.ItemsSource = collapsedItems);
        }
        void ConnectOverflowItemsSource() {
            overflowControl.Do(x => x.ItemsSource = overflowItems);
        }
        void DisconnectCollapsedAndOverflowSources() {
            collapsedItemsSelector.Do(x => x.ItemsSource = null);
            overflowControl.Do(x => x.ItemsSource = null);
        }
        void ClearCollapsedAndOverflowSources() {
            ClearCollapsedItemsSource();
            ClearOverflowItemsSource();
        }
        /// <summary>
        /// SelectedCollapsedItems may be null; besides emptying the list, the selector's source is
        /// detached.
        /// </summary>
        void ClearCollapsedItemsSource() {
            collapsedItems.Clear();
            SelectedCollapsedItems.Do(x => x.Clear());
            collapsedItemsSelector.Do(x => x.ItemsSource = null);
        }
        /// <summary>
        /// isSingleRootItemViewMode defaults to false, so a plain call also leaves single-root
        /// view.
        /// </summary>
        void SetRootItemsVisibility(ItemVisibilityMode mode, bool isSingleRootItemViewMode = false) {
            AccordionHelper.DoOnRootContainers(dataController, View, (container) => container.SetItemVisibilityMode(mode));
            View.SetIsSingleRootItemViewMode(isSingleRootItemViewMode);
        }
        /// <summary>
        /// item is compared with each root container by reference, so callers must pass the
        /// container; the match shows its sub-items and every other root is hidden.
        /// </summary>
        void ShowSingleRootItemContent(object item) {
            AccordionHelper.DoOnRootContainers(dataController, View, (container) => {
                if(item == container) {
                    container.SetItemVisibilityMode(ItemVisibilityMode.ShowSubItems);
                    View.SetIsSingleRootItemViewMode(true);
                } else {
                    container.SetItemVisibilityMode(ItemVisibilityMode.Collapsed);
                }
            });
        }
        /// <summary>
        /// In Select mode the summary marker is skipped and each container is mapped to its data
        /// item; mapping results equal to UnsetValue are dropped.
        /// </summary>
        void SaveCollapsedItems() {
            if(CollapsedItemClickAction == CollapsedItemClickAction.ShowItems) {
                savedCollapsedItems = null;
            } else {
                savedCollapsedItems = collapsedItems.Where(x => !AccordionHelper.IsSummaryItem(x, this)).Select(x => AccordionHelper.GetItemFromContainer((AccordionItem)x)).Where(x => x != DependencyProperty.UnsetValue).ToList();
            }
        }
        /// <summary>
        /// Runs after the theme change through the dispatcher and does nothing when no items were
        /// saved.
        /// </summary>
        void PrepareUpdateCollapsedItemsOnThemeChanging() {
            Dispatcher.BeginInvoke(new Action(() => savedCollapsedItems.Do(items => items.ForEach(x => BringItemIntoView(x)))));
        }
        /// <summary>
        /// Only bound controls in NavigationPane mode whose Visibility is Collapsed save root items
        /// this way.
        /// </summary>
        bool CanSaveBoundRootItems() {
            return Visibility == Visibility.Collapsed && !AccordionHelper.IsUnboundMode(this) && ActualViewMode == AccordionViewMode.NavigationPane;
        }
        void RestrictContentMaxWidth() {
            controlContentContainer.Do(x => x.SetValue(FrameworkElement.MaxWidthProperty, x.ActualWidth));
        }
        void RemoveRestrictionOfMaxWidth() {
            controlContentContainer.Do(x => x.ClearValue(FrameworkElement.MaxWidthProperty));
        }
        /// <summary>
        /// The predicate runs only when ShowPopupOnHover is on; for a popup opened by hover it then
        /// posts a hover selection for the popup's source entry.
        /// </summary>
        bool HoverToSelectProceed(Func<bool> clickOnElement) {
            if(ShowPopupOnHover && clickOnElement() && popupOpenReason == AccordionHelper.PopupOpenReason.Hover) {
                Dispatcher.BeginInvoke(new Action(() => AccordionHelper.UpdateSelectedItemsOnHover(this, popupSourceItem)));
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns true only while the pointer stays on the remembered entry; any other entry or
        /// empty space clears the memory.
        /// </summary>
        bool HandleHoverToSelectItem(object hoveredItem) {
            if(hoverToSelectItem == null) return false;
            if(hoveredItem == null || hoveredItem != hoverToSelectItem) {
                hoverToSelectItem = null;
            } else {
                return true;
            }
            return false;
        }
        /// <summary>
        /// The summary entry in Accordion mode shows every root; in ShowItems mode any other entry
        /// shows only its own root's content.
        /// </summary>
        void UpdateItemsVisibilityOnCollapseMode(object item) {
            if(AccordionHelper.IsSummaryItem(item, this) && ActualViewMode == AccordionViewMode.Accordion) {
                SetRootItemsVisibility(ItemVisibilityMode.Visible);
            } else if(CollapsedItemClickAction == CollapsedItemClickAction.ShowItems) {
                ShowSingleRootItemContent(item);
            }
        }
        /// <summary>
        /// Also stops the timer when the popup was opened by selection, so hovering never hides
        /// such a popup.
        /// </summary>
        bool HandleMouseOverCollapsedPanel(DependencyObject source) {
            if(IsCollapsedPanelElement(source) || AccordionHelper.PopupOpenOnSelect(this)) {
                AccordionHelper.StopTimer(hidePopupTimer);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Empty space or an entry without sub-items starts the hide timer instead of opening a
        /// popup.
        /// </summary>
        bool HandleMouseOverCollapsedItems(object hoveredItem) {
            if(hoveredItem == null || (!AccordionHelper.IsSummaryItem(hoveredItem, this) && HandleClickOnShowItemsMode(hoveredItem as AccordionItem, () => { }))) {
                AccordionHelper.StartTimer(hidePopupTimer, PopupHideDelay);
                return true;
            }
            return false;
        }
        void OnMouseLeaveWindow(object sender, MouseEventArgs e) {
            AccordionHelper.StartTimerOnLeaveWindow(this, hidePopupTimer, PopupHideDelay);
        }

        #region Menu
        /// <summary>
        /// Backed by menuAcions; ExecutePopupMenuActions runs the same actions against a given
        /// context.
        /// </summary>
        public ObservableCollection<IControllerAction> PopupMenuActions {
            get { return menuAcions.Value; }
        }
        protected internal void ExecutePopupMenuActions(DependencyObject context) {
            menuAcions.Execute(context);
        }
        #endregion

        /// <summary>
        /// While attached to a navigator, IsAttached decides the mode and ViewMode is ignored. A
        /// real mode change clears search text and forces the filter reset.
        /// </summary>
        void OnViewModeChanged() {
            if(isAttachedClient) return;
            if(ViewMode != ActualViewMode)
                ClearSearchTextAndResetFilter(true);
            UpdateViewMode(ViewMode);
        }
        /// <summary>
        /// Selection rules are reapplied and overflow items dropped before the new mode is built:
        /// Accordion shows every root and places the summary entry; NavigationPane builds root
        /// items and places the summary entry when collapsed.
        /// </summary>
        void UpdateViewMode(AccordionViewMode viewMode) {
            ActualViewMode = viewMode;
            OnSelectionModeChanged();
            ClearOverflowItemsSource();
            if(ActualViewMode != AccordionViewMode.NavigationPane) {
                SetRootItemsVisibility(ItemVisibilityMode.Visible);
                OnSummaryItemPositionChanged();
            } else {
                UpdateNavigationRootItems();
                if(!IsExpanded)
                    OnSummaryItemPositionChanged();
            }
        }
        /// <summary>
        /// Called once per root container load in NavigationPane mode: the item is expanded
        /// (outside design mode) and removed from savedRootItems; when the last one arrives, root
        /// items are rebuilt and the list released.
        /// </summary>
        void ManageNavigationItems(AccordionItem newItem) {
            if(!IsLoaded || ActualViewMode != AccordionViewMode.NavigationPane || savedRootItems == null)
                return;
            object currentNavigationRootItem = AccordionHelper.GetItemFromContainer(newItem);
            if(!POCOViewModelExtensions.IsInDesignMode(this))
                ExpandItem(currentNavigationRootItem);
            savedRootItems.Remove(currentNavigationRootItem);
            if(!savedRootItems.Any()) {
                UpdateNavigationRootItems();
                savedRootItems = null;
            }
        }
        /// <summary>
        /// Only a loaded navigation pane records the current roots.
        /// </summary>
        void SaveRootItems() {
            if(ActualViewMode != AccordionViewMode.NavigationPane || !IsLoaded)
                return;
            savedRootItems = dataController.RootItems.ToList();
        }
        /// <summary>
        /// Under selectedRootItemLocker, the overflow source is detached and every navigation
        /// wrapper releases its bindings before the list is cleared.
        /// </summary>
        void ClearOverflowItemsSource() {
            selectedRootItemLocker.DoLockedAction(() => {
                overflowControl.Do(x => x.ItemsSource = null);
                navigationItems.ForEach(x => ((AccordionItemWrapper)x).ClearItemBindings());
                navigationItems.Do(x => x.Clear());
            });
        }
        /// <summary>
        /// Needs the overflow control; without it navigationItems is left as is. Containers for
        /// Items become overflowItems and are wrapped for the navigator, and the new collection
        /// replaces the old one, moving the CollectionChanged handler so only the current one is
        /// watched.
        /// </summary>
        void UpdateNavigationRootItems() {
            overflowItems = null;
            IEnumerable<DevExpress.Garsator.Core.INavigationItem> items = null;
            overflowControl.Do(y => {
                overflowItems = Items.Select(x => View.GetActualContainer(x)).ToList();
                y.ItemsSource = overflowItems;
                items = overflowItems.Select(x => new AccordionItemWrapper(x)).Cast<DevExpress.Garsator.Core.INavigationItem>();
            });
            if(items != null) {
                navigationItems.Do(x => x.CollectionChanged -= OnNavigationItemsCollectionChanged);
                navigationItems = new ObservableCollection<DevExpress.Garsator.Core.INavigationItem>(items);
                navigationItems.CollectionChanged += OnNavigationItemsCollectionChanged;
                // Notifications are raised under officeNavBarLocker so writes to
                // INavigatorClient.SelectedItem made during them are ignored; when
                // SelectedRootItem is not in the hierarchy, every root is hidden.
                officeNavBarLocker.DoLockedAction(() => {
                    RaisePropertyChanged("Items");
                    if(onStartup) UpdateRootItemOnSelectedItemChanged();
                    UpdateOverflowSelectedItem();
                    if(!IsValidItem(SelectedRootItem))
                        SetRootItemsVisibility(ItemVisibilityMode.Collapsed);
                    RaisePropertyChanged("SelectedItem");
                });
            }
            overflowControl.Do(x => x.UpdatePopupMenuButtonEnabled());
        }
        /// <summary>
        /// A navigator reorder rebuilds overflowItems from the wrapped containers; a Reset that
        /// leaves the list empty, such as the Clear in ClearOverflowItemsSource, is ignored.
        /// </summary>
        void OnNavigationItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
            if(e.Action == NotifyCollectionChangedAction.Reset && !(navigationItems.Any())) return;
            overflowItems = navigationItems.Select(x => ((AccordionItemWrapper)x).wrappedItem).ToList();
            ConnectOverflowItemsSource();
        }
        /// <summary>
        /// The first entry of GetAncestors(item, true) is taken as the root, so a selected root
        /// item becomes its own SelectedRootItem.
        /// </summary>
        void UpdateRootItemOnSelectedItemChanged() {
            if(ActualViewMode != AccordionViewMode.NavigationPane || !IsValidItem(SelectedItem))
                return;
            SelectedRootItem = dataController.GetAncestors(SelectedItem, true).First();
        }
        /// <summary>
        /// A nested item is refused by returning the current root. In NavigationPane a different
        /// root clears search text without forcing the filter reset.
        /// </summary>
        object CoerceSelectedRootItem(object newValue) {
            if(IsValidItem(newValue) && dataController.GetItemLevel(newValue) != 0)
                return SelectedRootItem;
            if(ActualViewMode == AccordionViewMode.NavigationPane && newValue != SelectedRootItem) {
                ClearSearchTextAndResetFilter(forceClearFilter: false);
            }
            return newValue;
        }
        /// <summary>
        /// The event is raised in every mode; overflow selection and unbound collapsed entries are
        /// updated only in NavigationPane.
        /// </summary>
        void OnSelectedRootItemChanged(object oldValue) {
            if(ActualViewMode == AccordionViewMode.NavigationPane) {
                UpdateOverflowSelectedItem();
                RemoveUnboundCollapsedItems(oldValue);
            }
            RaiseEvent(new AccordionSelectedRootItemChangedEventArgs(this, oldValue, SelectedRootItem));
        }
        /// <summary>
        /// Before the first Loaded, OnLoaded applies the value instead.
        /// </summary>
        void OnCompactNavigationChanged() {
            if(!onStartup)
                SetInterfaceCompact();
        }
        void SetInterfaceCompact() {
            compact = CompactNavigation;
            RaisePropertyChanged("Compact");
        }
        /// <summary>
        /// Selects SelectedRootItem's container in the overflow control; with expandItem that
        /// container is also expanded.
        /// </summary>
        void UpdateOverflowSelectedItem(bool expandItem = false) {
            AccordionItem container = View.With(x => x.GetActualContainer(SelectedRootItem));
            overflowControl.Do(x => x.SelectItemCommand.Execute(container));
            if(container != null && expandItem) {
                ExpandItem(container);
            }
        }
        /// <summary>
        /// Attachment to a navigator forces NavigationPane even when ViewMode says otherwise.
        /// </summary>
        bool IsNavigationPaneViewMode() {
            return isAttachedClient || ViewMode == AccordionViewMode.NavigationPane;
        }
        /// <summary>
        /// Unbound, Select mode only: entries belonging to the previous root's tree leave both the
        /// strip and its selection.
        /// </summary>
        void RemoveUnboundCollapsedItems(object oldValue) {
            if(!AccordionHelper.IsUnboundMode(this)) return;
            if(!IsValidItem(oldValue)) return;
            if(CollapsedItemClickAction != CollapsedItemClickAction.Select) return;
            var removedItems = this.collapsedItems.Where(x => !AccordionHelper.IsSummaryItem(x, this) && RootItemTreeContainsItem(oldValue, x)).ToList();
            removedItems.ForEach(x => {
                collapsedItems.Remove(x);
                if(AccordionHelper.SelectedItemsContainsItem(SelectedCollapsedItems, x)) {
                    SelectedCollapsedItems = AccordionHelper.CreateCollectionWithoutItem(SelectedCollapsedItems, x, this);
                }
            });
        }
        /// <summary>
        /// Skipped during ClearOverflowItemsSource. The overflow selection is a container: unbound
        /// mode uses it as is, bound mode maps it to its data item. Then a null selection hides
        /// every root and any other shows only that root's content.
        /// </summary>
        void OnOverflowSelectedItemChanged() {
            selectedRootItemLocker.DoIfNotLocked(() => {
                overflowControl.Do(x => SelectedRootItem = x.SelectedItem
                    .With(y => AccordionHelper.IsUnboundMode(this) ? y : AccordionHelper.GetItemFromContainer(y)).Return(y => y, () => null));
            });
            overflowControl.Do(x => {
                if(x.SelectedItem == null)
                    SetRootItemsVisibility(ItemVisibilityMode.Collapsed);
                else
                    ShowSingleRootItemContent(x.SelectedItem);
            });
            RaisePropertyChanged("SelectedItem");
        }
        IEnumerable<DevExpress.Garsator.Core.INavigationItem> INavigatorClient.Items { get { return navigationItems; } }
        IList<IBarManagerControllerAction> INavigatorClient.MenuActions { get { return navigatorClientActions; } }
        /// <summary>
        /// Maps between navigator wrappers and overflow containers; writes are ignored while
        /// UpdateNavigationRootItems holds officeNavBarLocker.
        /// </summary>
        DevExpress.Garsator.Core.INavigationItem INavigatorClient.SelectedItem {
            get {
                return navigationItems.With(y =>
                    y.FirstOrDefault(x => ((AccordionItemWrapper)x).wrappedItem == overflowControl.SelectedItem)
                );
            }
            set {
                officeNavBarLocker.DoIfNotLocked(() => {
                    overflowControl.Do(x => x.SelectedItem = value == null ? null : ((AccordionItemWrapper)value).wrappedItem);
                });
            }
        }
        bool INavigatorClient.AcceptsCompactNavigation { get { return true; } }
        int INavigatorClient.PeekFormShowDelay { get { return GetPeekFormShowDelay(this); } }
        int INavigatorClient.PeekFormHideDelay { get { return GetPeekFormHideDelay(this); } }
        /// <summary>
        /// Writes before Loaded are dropped; later writes also set CompactNavigation.
        /// </summary>
        bool INavigatorClient.Compact {
            get { return compact; }
            set {
                if(IsLoaded) {
                    compact = value;
                    CompactNavigation = compact;
                }
            }
        }
        /// <summary>
        /// Attaching or detaching switches the view mode at once.
        /// </summary>
        bool INavigatorClient.IsAttached {
            get { return isAttachedClient; }
            set {
                isAttachedClient = value;
                UpdateViewMode(IsNavigationPaneViewMode() ? AccordionViewMode.NavigationPane : AccordionViewMode.Accordion);
            }
        }
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { propertyChanged += value; } remove { propertyChanged -= value; } }
        protected internal void RaisePropertyChanged(string propertyName) {
            if(propertyChanged != null)
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Stores the limit and asks the overflow control to recompute its visible item count.
        /// </summary>
        int INavigatorClient.MaxVisibleItems {
            set {
                officeBarMaxVisibleItems = value;
                overflowControl.Do(x => x.UpdateActualMaxVisibleItems(true));
            }
        }
        void CheckAddViewToLogicalTree() {
            if(viewIsInLogicalTree) return;
            viewIsInLogicalTree = true;
            base.AddLogicalChild(View);
        }
        /// <summary>
        /// View is always reported as a logical child, even before CheckAddViewToLogicalTree adds
        /// it.
        /// </summary>
        protected override IEnumerator LogicalChildren {
            get { return new DevExpress.Garsator.Core.Native.MergedEnumerator(base.LogicalChildren, new DevExpress.Garsator.Core.Native.SingleObjectEnumerator(View)); }
        }
        /// <summary>
        /// True only for non-null items the current data controller holds.
        /// </summary>
        internal bool IsValidItem(object item) {
            return item != null && dataController.HasItem(item);
        }
        /// <summary>
        /// After the rebuild, each item's container is refreshed in children generator mode or has
        /// its children cleared otherwise.
        /// </summary>
        void OnChildrenSelectorChanged() {
            OnItemsSourceChanged();
            foreach(var item in View.Items) {
                if(AccordionHelper.IsChildrenGeneratorMode(this)) {
                    UpdateItemContainer(item);
                } else {
                    View.ClearContainerChildren(item);
                }
            }
        }
        object GetFirstFocusableItem() {
            return GetFocusableItems().FirstOrDefault();
        }
        IEnumerable<object> GetFocusableItems() {
            return dataController.FindItems(CanFocusItem);
        }
        /// <summary>
        /// With BringSelectedItemIntoView on and a new item, OnSelectedItemChanged does the
        /// scrolling; otherwise it is requested here first.
        /// </summary>
        void NavigateToItem(object item) {
            if(!BringSelectedItemIntoView || SelectedItem == item)
                BringItemIntoView(item);
            NavigateToItemCore(item);
        }
        internal void NavigateToItemCore(object item) {
            SetCurrentValue(SelectedItemProperty, item);
            View.FocusItem(item);
        }
        /// <summary>
        /// Only turning the option on acts; turning it off leaves expanded items as they are.
        /// </summary>
        void OnAutoExpandAllItemsChanged() {
            if(AutoExpandAllItems) {
                ExpandAll();
            }
        }
        /// <summary>
        /// Example: with AllowVirtualization never set, the requested IsVirtualizing passes
        /// through; with AllowVirtualization set to true, IsVirtualizing is forced to true.
        /// </summary>
        bool CoerceIsVirtualizing(bool newValue) {
            return DependencyPropertyHelper.GetValueSource(this, AllowVirtualizationProperty).BaseValueSource == BaseValueSource.Default ? newValue : AllowVirtualization;
        }
        void OnAllowVirtualizationChanged() {
            CoerceValue(VirtualizingStackPanel.IsVirtualizingProperty);
        }
        internal void OnRootItemDisplayModeChanged() {
            OnSelectionModeChanged();
        }
        /// <summary>
        /// The ?? operator binds looser than ||, so an explicit ShowHeader wins; otherwise the
        /// header shows when HeaderContent differs from its default or HeaderGlyph is set.
        /// </summary>
        void UpdateActualShowHeader() {
            ActualShowHeader = ShowHeader ?? HeaderContent != HeaderContentProperty.DefaultMetadata.DefaultValue || HeaderGlyph != null;
        }
        /// <summary>
        /// Assigned from the template; the change handler moves MRU entries and the filter provider
        /// to the new control.
        /// </summary>
        AccordionSearchControl SearchControl {
            get { return searchControl; }
            set {
                if(searchControl != value) {
                    var oldSearchControl = searchControl;
                    searchControl = value;
                    OnSearchControlChanged(oldSearchControl);
                }
            }
        }
        /// <summary>
        /// The old control loses the provider, and its MRU list is copied into a new collection on
        /// the new control, along with the current SearchText and filter condition.
        /// </summary>
        void OnSearchControlChanged(AccordionSearchControl oldSearchControl) {
            var mruItems = new List<string>();
            if(oldSearchControl != null) {
                oldSearchControl.ColumnProvider = null;
                mruItems.AddRange(oldSearchControl.MRU);
            }
            if(SearchControl != null) {
                SearchControl.SearchText = SearchText;
                searchControl.FilterCondition = SearchControlFilterCondition;
                SearchControl.ColumnProvider = filterProvider;
                SearchControl.MRU = new ObservableCollection<string>(mruItems);
            }
        }
        void OnSearchControlFilterConditionChanged() {
            if(SearchControl != null) {
                searchControl.FilterCondition = SearchControlFilterCondition;
            }
        }
        /// <summary>
        /// Pulls the search control's text into SearchText first. In NavigationPane without a valid
        /// root nothing is filtered. In single-expand mode with ExpandItemsOnFiltering, the parent
        /// of the first matching item, inside the selected root when one is active, is expanded,
        /// since UpdateFilter tells the controller not to expand nodes in that mode.
        /// </summary>
        void UpdateFilterAndExpandState() {
            SearchControl.Do(x => {
                SearchText = x.SearchText;
            });
            if(ActualViewMode == AccordionViewMode.NavigationPane && !IsValidItem(SelectedRootItem))
                return;
            UpdateFilter();
            ValidateExpandState(filterProvider.HasFilter);
            bool shouldExpandParents = filterProvider.HasFilter && ExpandItemsOnFiltering && AccordionHelper.IsSingleExpandMode(this);
            if(shouldExpandParents) {
                object item = dataController.FindItems(x => (IsSelectedRootItemActive() ? SelectedRootItemTreeContainsItem(x) : true) && GetIsItemFiltered(x)).FirstOrDefault();
                object parent = item.With(x => dataController.GetParent(x));
                if(parent != null) {
                    ExpandItem(parent);
                }
            }
        }
        /// <summary>
        /// Unbound mode clears the filter first. Filters are set under _selectionLocker, so the
        /// view's selection echoes are ignored, and outside Accordion mode the controller is
        /// limited to SelectedRootItem.
        /// </summary>
        void UpdateFilter() {
            if(AccordionHelper.IsUnboundMode(this))
                ClearFilter();
            _selectionLocker.DoLockedAction(() => {
                if(filterProvider.HasFilter) {
                    dataController.SetFilter(GetIsItemFiltered,
                        expandNodesOnFiltering: ExpandItemsOnFiltering && !AccordionHelper.IsSingleExpandMode(this),
                        getDisplayMemberPath: GetDisplayMemberPath,
                        filteredRootItem: ActualViewMode == AccordionViewMode.Accordion ? null : SelectedRootItem);
                    // View holds only a weak reference to the controller; once it has been
                    // collected, every item passes.
                    var dataControllerReference = new WeakReference(dataController);
                    View.SetFilter(item => dataControllerReference.IsAlive ? ((AccordionDataController)dataControllerReference.Target).GetIsFiltered(item) : true);
                } else {
                    ClearFilter();
                }
            });
            // Selection is left alone when it lies outside the active root's tree.
            if(IsSelectedRootItemActive() && !SelectedRootItemTreeContainsItem(SelectedItem)) {
                return;
            }
            // A selection that still passes the filter refreshes containers without raising an
            // event; otherwise the view's focusable selection is adopted; otherwise selection is
            // cleared.
            bool shouldSelectSelectedItem = IsValidItem(SelectedItem) && dataController.GetIsFiltered(SelectedItem);
            if(shouldSelectSelectedItem) {
                OnSelectedItemChanged(View.SelectedItem, raiseChangedEvent: false);
            } else if(CanFocusItem(View.SelectedItem)) {
                SetCurrentValue(SelectedItemProperty, View.SelectedItem);
            } else if(SelectedItem != null) {
                SetCurrentValue(SelectedItemProperty, null);
            }
        }
        /// <summary>
        /// CustomItemFilter handlers decide by setting Accepted; a null Accepted falls back to text
        /// matching.
        /// </summary>
        bool GetIsItemFiltered(object item) {
            var eventArgs = new AccordionCustomItemFilterEventArgs(this, item, filterProvider.SearchText);
            RaiseEvent(eventArgs);
            if(eventArgs.Accepted != null) {
                return eventArgs.Accepted.Value;
            } else {
                var text = GetSearchText(item);
                return PassesFilter(text);
            }
        }
        /// <summary>
        /// Bound mode always gives true; unbound items must belong to the active root's tree and
        /// pass the filter.
        /// </summary>
        internal bool IsUnboundItemFiltered(AccordionItem item) {
            if(!AccordionHelper.IsUnboundMode(this))
                return true;
            return (IsSelectedRootItemActive() ? SelectedRootItemTreeContainsItem(item) : true) && GetIsItemFiltered(item);
        }
        internal bool PassesFilter(string text) {
            return filterProvider.PassesFilter(text);
        }
        /// <summary>
        /// Text priority: the container's SearchTag, then its Header; a Visual header uses its
        /// attached search tag; else the value at DisplayMemberPath; else ToString. A null item
        /// gives null.
        /// </summary>
        string GetSearchText(object item) {
            var container = item as AccordionItem;
            if(container != null) {
                if(!string.IsNullOrEmpty(container.SearchTag)) {
                    return container.SearchTag;
                }
                item = container.Header;
            }
            if(item is Visual) {
                return AccordionItem.GetSearchTag((Visual)item);
            }
            string path = GetDisplayMemberPath();
            if(!string.IsNullOrEmpty(path)) {
                item = AccordionHelper.GetPropertyValue(item, path);
            }
            return item.With(x => x.ToString());
        }
        /// <summary>
        /// Reads the property through Dispatcher.Invoke, so callers on any thread get the value;
        /// the method is also handed to the data controller as a delegate.
        /// </summary>
        string GetDisplayMemberPath() {
            string path = null;
            Dispatcher.Invoke(() => { path = DisplayMemberPath; });
            return path;
        }
        /// <summary>
        /// Falls back to the first focusable item when nothing is selected.
        /// </summary>
        internal void SetFocusOnSelectedItem() {
            if(SelectionMode == SelectionMode.None)
                return;
            object item = SelectedItem ?? GetFirstFocusableItem();
            if(item != null)
                NavigateToItem(item);
        }
        internal bool SelectedRootItemTreeContainsItem(object item) {
            return RootItemTreeContainsItem(SelectedRootItem, item);
        }
        /// <summary>
        /// Compares rootItem with the first ancestor of item, itself included; unknown items give
        /// false.
        /// </summary>
        bool RootItemTreeContainsItem(object rootItem, object item) {
            if(!IsValidItem(item))
                return false;
            return rootItem == dataController.GetAncestors(item, includeSelf: true).First();
        }
        bool IsSelectedRootItemActive() {
            return ActualViewMode == AccordionViewMode.NavigationPane && IsValidItem(SelectedRootItem);
        }
        /// <summary>
        /// Does nothing without a search control or text; besides clearing the text, the filter is
        /// cleared when a root is selected or forceClearFilter is true.
        /// </summary>
        void ClearSearchTextAndResetFilter(bool forceClearFilter = false) {
            if(SearchControl == null || string.IsNullOrEmpty(SearchControl.SearchText))
                return;
            SearchControl.SearchText = null;
            if(SelectedRootItem != null | forceClearFilter) {
                ClearFilter();
            }
        }
        void ClearFilter() {
            dataController.ClearFilter(ActualViewMode == AccordionViewMode.Accordion ? null : SelectedRootItem);
            View.ClearFilter();
        }
        void OnSearchTextChanged() {
            SearchControl.Do(x => x.SearchText = SearchText);
        }
        /// <summary>
        /// While the search box is shown but not focused, Ctrl+F focuses it and Up on the first
        /// focusable selected item moves focus there. Space inside the collapsed selector is
        /// handled for selected entries or ones HandleKeyOnSelect accepts, and closes the popup
        /// later for the summary entry or ShowItems mode.
        /// </summary>
        protected override void OnPreviewKeyDown(KeyEventArgs e) {
            base.OnPreviewKeyDown(e);
            bool canFocusSearchControl = ShowSearchControl && SearchControl != null && !SearchControl.IsKeyboardFocusWithin;
            if(canFocusSearchControl) {
                bool ctr = ModifierKeysHelper.IsCtrlPressed(ModifierKeysHelper.GetKeyboardModifiers());
                if(ctr && e.Key == Key.F) {
                    SearchControl.Focus();
                } else if(!ctr && e.Key == Key.Up) {
                    object firstItem = GetFirstFocusableItem();
                    if(SelectedItem != null && SelectedItem == firstItem) {
                        SearchControl.Focus();
                    }
                }
            }
            if(collapsedItemsSelector != null && collapsedItemsSelector.IsKeyboardFocusWithin && e.Key == Key.Space) {
                ListBoxEditItem source = e.OriginalSource as ListBoxEditItem;
                source.Do(x => {
                    if(!x.IsSelected && !HandleKeyOnSelect(source)) return;
                    if(AccordionHelper.IsSummaryItem(source.DataContext, this) || CollapsedItemClickAction == CollapsedItemClickAction.ShowItems)
                        Dispatcher.BeginInvoke(new Action(() => ClosePopup()));
                    e.Handled = true;
                });
            }
        }
        /// <summary>
        /// Select mode: true when the item cannot be selected. ShowItems: true for leaf or nested
        /// entries. Data that is not an AccordionItem gives false.
        /// </summary>
        bool HandleKeyOnSelect(ListBoxEditItem source) {
            var updatedItem = source.DataContext as AccordionItem;
            if(updatedItem == null) return false;
            return CollapsedItemClickAction == CollapsedItemClickAction.Select ? !updatedItem.GetUICanSelect(true) : HandleClickOnShowItemsMode(updatedItem, () => { });
        }
        /// <summary>
        /// Returns true when the key is consumed. An unfocused container or unknown selection
        /// consumes only when the container cannot be navigated to. Left (Right in right-to-left)
        /// and Subtract are swallowed for expanded containers the view will not collapse, and for
        /// collapsed ones when single-item selection is on and the selection is at level 1. Single
        /// selection without Ctrl handles PageUp/PageDown (swallowed), Home/End and Up/Down.
        /// </summary>
        internal bool HandleKey(AccordionItem container, Key key) {
            if(!container.IsFocused || !dataController.HasItem(SelectedItem)) {
                return !container.CanNavigateTo();
            }
            bool stepIntoChildren = key == Key.Subtract
                || (key == Key.Left && container.FlowDirection == FlowDirection.LeftToRight)
                || (key == Key.Right && container.FlowDirection == FlowDirection.RightToLeft);
            bool ignoreExpandedItem = (container.IsExpanded && container.HasItems && !View.CanChangeContainerExpanded(container))
                                      || (AccordionHelper.IsSingleItemSelection(this) && dataController.GetItemLevel(SelectedItem) == 1 && !container.IsExpanded);
            if(stepIntoChildren && ignoreExpandedItem)
                return true;
            bool ctrlPressed = ModifierKeysHelper.IsCtrlPressed(ModifierKeysHelper.GetKeyboardModifiers());
            if(SelectionMode == SelectionMode.Single && !ctrlPressed) {
                if(key == Key.PageUp || key == Key.PageDown) {
                    return true;
                } else if(key == Key.Home || key == Key.End) {
                    // Home starts at the first focusable item, End at the last, then a focusable
                    // item is found in the key's direction, brought into view and navigated to.
                    object init = GetInitNavigationItem(key);
                    init.Do(navItem => {
                        var direction = AccordionHelper.GetNavigationDirection(key);
                        var otherwise = AccordionHelper.FindFocusableItem(navItem, direction, this, dataController);
                        BringItemIntoView(otherwise);
                        AccordionHelper.NavigateFirstLastItem(otherwise, otherwise, direction, this, dataController);
                    });
                    return true;
                } else if(key == Key.Up || key == Key.Down) {
                    NavigateUpDown(SelectedItem, up: key == Key.Up, includeRootItems: AccordionHelper.AllowRootItemsNavigation(this));
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Steps through items until one whose container can be navigated to. A missing container
        /// queues a retry action in the view and leaves the loop. Outside Accordion mode the move
        /// also needs IsRootContainsNewItem to accept the new item for the current selection.
        /// </summary>
        internal void NavigateUpDown(object currentItem, bool up, bool includeRootItems) {
            object item = currentItem;
            AccordionItem container;
            do {
                item = AccordionSingleItemSelectionHelper.FindNextItem(dataController, item, up, includeRootItems);
                if(item == null)
                    return;
                container = View.GetActualContainer(item);
                if(container == null) {
                    View.EnqueueAction(new NavigateUpDownAction(this, currentItem, up, includeRootItems));
                    break;
                }
            } while(!container.CanNavigateTo());
            if(ActualViewMode == AccordionViewMode.Accordion || AccordionSingleItemSelectionHelper.IsRootContainsNewItem(dataController, SelectedItem, item)) {
                NavigateToItem(item);
            }
        }
        /// <summary>
        /// When focus lands on the control itself from outside, it moves to the selected container.
        /// Arriving by Tab in Continue mode passes focus on: backwards if it came from inside,
        /// forwards otherwise.
        /// </summary>
        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e) {
            base.OnGotKeyboardFocus(e);
            if(IsKeyboardFocusWithin && IsKeyboardFocused) {
                var container = View.GetSelectedContainer();
                bool wasFocusedInsideControl = (e.OldFocus as DependencyObject)
                                                      .Return(x => LayoutHelper.IsChildElement(this, x), () => false);
                if(!wasFocusedInsideControl && container != null && !container.IsKeyboardFocusWithin) {
                    container.Focus();
                } else {
                    if(e.KeyboardDevice.IsKeyDown(Key.Tab) && AccordionHelper.GetNavigationMode(this) == KeyboardNavigationMode.Continue) {
                        if(wasFocusedInsideControl) {
                            MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
                        } else {
                            MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// End and PageDown search from the last focusable item; the other keys from the first.
        /// </summary>
        object GetInitNavigationItem(Key navigationKey) {
            IEnumerable<object> focusableItems = GetFocusableItems();
            switch(navigationKey) {
                case Key.PageDown:
                case Key.End:
                    focusableItems = focusableItems.Reverse();
                    break;
                case Key.PageUp:
                    break;
                case Key.Home:
                    break;
            }
            return focusableItems.Return(x => x.FirstOrDefault(), () => null);
        }
        #region Dependency Properties

        /// <summary>
        /// Assigned by the static constructor's registrator, not by these declarations.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty;
        public static readonly DependencyProperty ItemTemplateProperty;
        public static readonly DependencyProperty ItemTemplateSelectorProperty;
        public static readonly DependencyProperty ItemContainerStyleProperty;
        public static readonly DependencyProperty ItemContainerStyleSelectorProperty;
        public static readonly DependencyProperty DisplayMemberPathProperty;
        public static readonly DependencyProperty SelectedItemProperty;
        public static readonly DependencyProperty AllowAnimationProperty;
        public static readonly DependencyProperty AllowVirtualizationProperty;
        public static readonly DependencyProperty BringSelectedItemIntoViewProperty;
        public static readonly DependencyProperty ExpandModeProperty;
        public static readonly DependencyProperty SelectionModeProperty;
        public static readonly DependencyProperty SelectionUnitProperty;
        public static readonly DependencyProperty SubItemExpandButtonPositionProperty;
        public static readonly DependencyProperty RootItemExpandButtonPositionProperty;
        public static readonly DependencyProperty ExpandItemOnHeaderClickProperty;
        public static readonly DependencyProperty ChildrenSelectorProperty;
        public static readonly DependencyProperty ChildrenPathProperty;
        public static readonly DependencyProperty ExpandStoryboardProperty;
        public static readonly DependencyProperty CollapseStoryboardProperty;
        public static readonly DependencyProperty ShowSearchControlProperty;
        public static readonly DependencyProperty SearchControlFilterConditionProperty;
        public static readonly DependencyProperty SearchControlNullTextProperty;
        public static readonly DependencyProperty SearchTextProperty;
        public static readonly DependencyProperty ExpandItemsOnFilteringProperty;
        public static readonly DependencyProperty ItemGlyphPositionProperty;
        public static readonly DependencyProperty AutoExpandAllItemsProperty;
        public static readonly DependencyProperty RootItemDisplayModeProperty;
        public static readonly DependencyProperty AllowCollectionViewProperty;
        public static readonly DependencyProperty IsSynchronizedWithCurrentItemProperty;
        public static readonly DependencyProperty IsExpandedProperty;
        public static readonly DependencyProperty IsCollapseButtonVisibleProperty;
        public static readonly DependencyProperty CollapsePopupPlacementProperty;
        public static readonly DependencyProperty CollapsedItemDisplayModeProperty;
        public static readonly DependencyProperty CollapsedItemClickActionProperty;
        public static readonly DependencyProperty ShowPopupOnHoverProperty;
        public static readonly DependencyProperty PopupHideDelayProperty;
        public static readonly DependencyProperty SummaryItemPositionProperty;
        public static readonly DependencyProperty SummaryItemHeaderProperty;
        public static readonly DependencyProperty SummaryItemGlyphProperty;
        public static readonly DependencyProperty SummaryItemGlyphSizeProperty;
        public static readonly DependencyProperty SummaryItemGlyphStretchProperty;
        public static readonly DependencyProperty ViewModeProperty;
        public static readonly DependencyProperty ActualViewModeProperty;
        static readonly DependencyPropertyKey ActualViewModePropertyKey;
        public static readonly DependencyProperty IsExpandedViewProperty;
        static readonly DependencyPropertyKey IsExpandedViewPropertyKey;
        public static readonly DependencyProperty CompactNavigationProperty;
        public static readonly DependencyProperty AllowPopupMenuProperty;
        public static readonly DependencyProperty SelectedRootItemProperty;
        public static readonly DependencyProperty ShowHeaderProperty;
        public static readonly DependencyProperty ActualShowHeaderProperty;
        static readonly DependencyPropertyKey ActualShowHeaderPropertyKey;
        public static readonly DependencyProperty HeaderContentProperty;
        public static readonly DependencyProperty HeaderContentTemplateProperty;
        public static readonly DependencyProperty HeaderContentTemplateSelectorProperty;
        public static readonly DependencyProperty HeaderGlyphProperty;
        public static readonly DependencyProperty HeaderGlyphTemplateProperty;
        public static readonly DependencyProperty HeaderGlyphTemplateSelectorProperty;
        public static readonly DependencyProperty HeaderGlyphSizeProperty;
        public static readonly DependencyProperty HeaderGlyphStretchProperty;
        public static readonly DependencyProperty DefaultGlyphProperty;
        public static readonly DependencyProperty PeekFormShowDelayProperty;
        public static readonly DependencyProperty PeekFormHideDelayProperty;

        public IEnumerable ItemsSource {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }
        public DataTemplate ItemTemplate {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }
        public DataTemplateSelector ItemTemplateSelector {
            get { return (DataTemplateSelector)GetValue(ItemTemplateSelectorProperty); }
            set { SetValue(ItemTemplateSelectorProperty, value); }
        }
        public Style ItemContainerStyle {
            get { return (Style)GetValue(ItemContainerStyleProperty); }
            set { SetValue(ItemContainerStyleProperty, value); }
        }
        public StyleSelector ItemContainerStyleSelector {
            get { return (StyleSelector)GetValue(ItemContainerStyleSelectorProperty); }
            set { SetValue(ItemContainerStyleSelectorProperty, value); }
        }
        public String DisplayMemberPath {
            get { return (String)GetValue(DisplayMemberPathProperty); }
            set { SetValue(DisplayMemberPathProperty, value); }
        }
        /// <summary>
        /// Coerced by CoerceSelectedItem and two-way by default.
        /// </summary>
        public object SelectedItem {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }
        public bool AllowAnimation {
            get { return (bool)GetValue(AllowAnimationProperty); }
            set { SetValue(AllowAnimationProperty, value); }
        }
        public bool AllowVirtualization {
            get { return (bool)GetValue(AllowVirtualizationProperty); }
            set { SetValue(AllowVirtualizationProperty, value); }
        }
        public bool BringSelectedItemIntoView {
            get { return (bool)GetValue(BringSelectedItemIntoViewProperty); }
            set { SetValue(BringSelectedItemIntoViewProperty, value); }
        }
        public ExpandMode ExpandMode {
            get { return (ExpandMode)GetValue(ExpandModeProperty); }
            set { SetValue(ExpandModeProperty, value); }
        }
        public SelectionMode SelectionMode {
            get { return (SelectionMode)GetValue(SelectionModeProperty); }
            set { SetValue(SelectionModeProperty, value); }
        }
        public SelectionUnit SelectionUnit {
            get { return (SelectionUnit)GetValue(SelectionUnitProperty); }
            set { SetValue(SelectionUnitProperty, value); }
        }
        public ExpandButtonPosition SubItemExpandButtonPosition {
            get { return (ExpandButtonPosition)GetValue(SubItemExpandButtonPositionProperty); }
            set { SetValue(SubItemExpandButtonPositionProperty, value); }
        }
        public ExpandButtonPosition RootItemExpandButtonPosition {
            get { return (ExpandButtonPosition)GetValue(RootItemExpandButtonPositionProperty); }
            set { SetValue(RootItemExpandButtonPositionProperty, value); }
        }
        public bool ExpandItemOnHeaderClick {
            get { return (bool)GetValue(ExpandItemOnHeaderClickProperty); }
            set { SetValue(ExpandItemOnHeaderClickProperty, value); }
        }
        public IChildrenSelector ChildrenSelector {
            get { return (IChildrenSelector)GetValue(ChildrenSelectorProperty); }
            set { SetValue(ChildrenSelectorProperty, value); }
        }
        public string ChildrenPath {
            get { return (string)GetValue(ChildrenPathProperty); }
            set { SetValue(ChildrenPathProperty, value); }
        }
        public Storyboard ExpandStoryboard {
            get { return (Storyboard)GetValue(ExpandStoryboardProperty); }
            set { SetValue(ExpandStoryboardProperty, value); }
        }
        public Storyboard CollapseStoryboard {
            get { return (Storyboard)GetValue(CollapseStoryboardProperty); }
            set { SetValue(CollapseStoryboardProperty, value); }
        }
        public bool ShowSearchControl {
            get { return (bool)GetValue(ShowSearchControlProperty); }
            set { SetValue(ShowSearchControlProperty, value); }
        }
        public FilterCondition SearchControlFilterCondition {
            get { return (FilterCondition)GetValue(SearchControlFilterConditionProperty); }
            set { SetValue(SearchControlFilterConditionProperty, value); }
        }
        public string SearchControlNullText {
            get { return (string)GetValue(SearchControlNullTextProperty); }
            set { SetValue(SearchControlNullTextProperty, value); }
        }
        public string SearchText {
            get { return (string)GetValue(SearchTextProperty); }
            set { SetValue(SearchTextProperty, value); }
        }
        public bool ExpandItemsOnFiltering {
            get { return (bool)GetValue(ExpandItemsOnFilteringProperty); }
            set { SetValue(ExpandItemsOnFilteringProperty, value); }
        }
        public GlyphPosition ItemGlyphPosition {
            get { return (GlyphPosition)GetValue(ItemGlyphPositionProperty); }
            set { SetValue(ItemGlyphPositionProperty, value); }
        }
        public bool AutoExpandAllItems {
            get { return (bool)GetValue(AutoExpandAllItemsProperty); }
            set { SetValue(AutoExpandAllItemsProperty, value); }
        }
        public RootItemDisplayMode RootItemDisplayMode {
            get { return (RootItemDisplayMode)GetValue(RootItemDisplayModeProperty); }
            set { SetValue(RootItemDisplayModeProperty, value); }
        }
        public bool AllowCollectionView {
            get { return (bool)GetValue(AllowCollectionViewProperty); }
            set { SetValue(AllowCollectionViewProperty, value); }
        }
        public bool IsSynchronizedWithCurrentItem {
            get { return (bool)GetValue(IsSynchronizedWithCurrentItemProperty); }
            set { SetValue(IsSynchronizedWithCurrentItemProperty, value); }
        }
        /// <summary>
        /// Coerced by CoerceIsExpanded only to set or clear the content width limit.
        /// </summary>
        public bool IsExpanded {
            get { return (bool)GetValue(IsExpandedProperty); }
            set { SetValue(IsExpandedProperty, value); }
        }
        public bool IsCollapseButtonVisible {
            get { return (bool)GetValue(IsCollapseButtonVisibleProperty); }
            set { SetValue(IsCollapseButtonVisibleProperty, value); }
        }
        public CollapsePopupPlacement CollapsePopupPlacement {
            get { return (CollapsePopupPlacement)GetValue(CollapsePopupPlacementProperty); }
            set { SetValue(CollapsePopupPlacementProperty, value); }
        }
        public CollapsedItemDisplayMode CollapsedItemDisplayMode {
            get { return (CollapsedItemDisplayMode)GetValue(CollapsedItemDisplayModeProperty); }
            set { SetValue(CollapsedItemDisplayModeProperty, value); }
        }
        public CollapsedItemClickAction CollapsedItemClickAction {
            get { return (CollapsedItemClickAction)GetValue(CollapsedItemClickActionProperty); }
            set { SetValue(CollapsedItemClickActionProperty, value); }
        }
        public bool ShowPopupOnHover {
            get { return (bool)GetValue(ShowPopupOnHoverProperty); }
            set { SetValue(ShowPopupOnHoverProperty, value); }
        }
        /// <summary>
        /// Passed to the hide timer each time it is started.
        /// </summary>
        public int PopupHideDelay { get { return (int)GetValue(PopupHideDelayProperty); } set { SetValue(PopupHideDelayProperty, value); } }
        public SummaryItemPosition SummaryItemPosition {
            get { return (SummaryItemPosition)GetValue(SummaryItemPositionProperty); }
            set { SetValue(SummaryItemPositionProperty, value); }
        }
        public object SummaryItemHeader {
            get { return GetValue(SummaryItemHeaderProperty); }
            set { SetValue(SummaryItemHeaderProperty, value); }
        }
        [TypeConverter(typeof(DevExpress.Garsator.Core.Internal.SvgImageSourceConverter))]
        public ImageSource SummaryItemGlyph {
            get { return (ImageSource)GetValue(SummaryItemGlyphProperty); }
            set { SetValue(SummaryItemGlyphProperty, value); }
        }
        public Size? SummaryItemGlyphSize {
            get { return (Size?)GetValue(SummaryItemGlyphSizeProperty); }
            set { SetValue(SummaryItemGlyphSizeProperty, value); }
        }
        public Stretch SummaryItemGlyphStretch {
            get { return (Stretch)GetValue(SummaryItemGlyphStretchProperty); }
            set { SetValue(SummaryItemGlyphStretchProperty, value); }
        }
        public AccordionViewMode ViewMode {
            get { return (AccordionViewMode)GetValue(ViewModeProperty); }
            set { SetValue(ViewModeProperty, value); }
        }
        /// <summary>
        /// Read-only to callers and set by UpdateViewMode; it can differ from ViewMode while
        /// attached to a navigator.
        /// </summary>
        public AccordionViewMode ActualViewMode {
            get { return (AccordionViewMode)GetValue(ActualViewModeProperty); }
            private set { SetValue(ActualViewModePropertyKey, value); }
        }
        /// <summary>
        /// Set by ChangeExpandView; mouse handlers ignore input while it is true.
        /// </summary>
        public bool IsExpandedView {
            get { return (bool)GetValue(IsExpandedViewProperty); }
            private set { SetValue(IsExpandedViewPropertyKey, value); }
        }
        public bool CompactNavigation {
            get { return (bool)GetValue(CompactNavigationProperty); }
            set { SetValue(CompactNavigationProperty, value); }
        }
        public bool AllowPopupMenu {
            get { return (bool)GetValue(AllowPopupMenuProperty); }
            set { SetValue(AllowPopupMenuProperty, value); }
        }
        /// <summary>
        /// Coerced so that only top-level items are accepted.
        /// </summary>
        public object SelectedRootItem {
            get { return GetValue(SelectedRootItemProperty); }
            set { SetValue(SelectedRootItemProperty, value); }
        }
        public bool? ShowHeader { get { return (bool?)GetValue(ShowHeaderProperty); } set { SetValue(ShowHeaderProperty, value); } }
        public bool ActualShowHeader {
            get { return (bool)GetValue(ActualShowHeaderProperty); }
            private set { SetValue(ActualShowHeaderPropertyKey, value); }
        }
        public object HeaderContent { get { return GetValue(HeaderContentProperty); } set { SetValue(HeaderContentProperty, value); } }
        public DataTemplate HeaderContentTemplate { get { return (DataTemplate)GetValue(HeaderContentTemplateProperty); } set { SetValue(HeaderContentTemplateProperty, value); } }
        public DataTemplateSelector HeaderContentTemplateSelector { get { return (DataTemplateSelector)GetValue(HeaderContentTemplateSelectorProperty); } set { SetValue(HeaderContentTemplateSelectorProperty, value); } }
        [TypeConverter(typeof(DevExpress.Garsator.Core.Internal.SvgImageSourceConverter))]
        public ImageSource HeaderGlyph { get { return (ImageSource)GetValue(HeaderGlyphProperty); } set { SetValue(HeaderGlyphProperty, value); } }
        public DataTemplate HeaderGlyphTemplate { get { return (DataTemplate)GetValue(HeaderGlyphTemplateProperty); } set { SetValue(HeaderGlyphTemplateProperty, value); } }
        public DataTemplateSelector HeaderGlyphTemplateSelector { get { return (DataTemplateSelector)GetValue(HeaderGlyphTemplateSelectorProperty); } set { SetValue(HeaderGlyphTemplateSelectorProperty, value); } }
        public Size? HeaderGlyphSize { get { return (Size?)GetValue(HeaderGlyphSizeProperty); } set { SetValue(HeaderGlyphSizeProperty, value); } }
        public Stretch HeaderGlyphStretch { get { return (Stretch)GetValue(HeaderGlyphStretchProperty); } set { SetValue(HeaderGlyphStretchProperty, value); } }
        [TypeConverter(typeof(DevExpress.Garsator.Core.Internal.SvgImageSourceConverter))]
        public ImageSource DefaultGlyph { get { return (ImageSource)GetValue(DefaultGlyphProperty); } set { SetValue(DefaultGlyphProperty, value); } }

        /// <summary>
        /// Attached accessors with defaults of 700 and 400, read through INavigatorClient.
        /// </summary>
        public static int GetPeekFormShowDelay(AccordionControl d) { return (int)d.GetValue(PeekFormShowDelayProperty); }
        public static void SetPeekFormShowDelay(AccordionControl d, int value) { d.SetValue(PeekFormShowDelayProperty, value); }

        public static int GetPeekFormHideDelay(AccordionControl d) { return (int)d.GetValue(PeekFormHideDelayProperty); }
        public static void SetPeekFormHideDelay(AccordionControl d, int value) { d.SetValue(PeekFormHideDelayProperty, value); }

        #endregion
        /// <summary>
        /// Set through the SearchControl property when the template is applied.
        /// </summary>
        AccordionSearchControl searchControl;
        /// <summary>
        /// Created in the constructor and handed to the search control as its column provider.
        /// </summary>
        readonly AccordionFilterProvider filterProvider;
    }
}
