/*
 * A WPF tree-view item used as the container for an accordion. Private dependency properties are
 * bound to the owning accordion control and view. Their change callbacks recompute read-only
 * "Actual" properties such as expand-button position, glyph position, highlighting and item type.
 * Mouse events on the header template part toggle expansion, track press and hover state and run
 * the item's command, while key presses go to the accordion first. Expansion and selection pass
 * through coercion callbacks that ask the current view. The public Items collection is handed to a
 * sync helper, which is rebuilt whenever ItemsSource or the current view changes.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Garsator.Accordion.Utils;
using System.Windows.Automation.Peers;
using DevExpress.Mvvm.Native;
using DevExpress.Garsator.Accordion.Native;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Editors.Helpers;
using System.Collections.ObjectModel;
using System.Windows.Media;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.Internal;
using DevExpress.Mvvm.UI.ModuleInjection;
using DevExpress.Mvvm.UI.Native;
using System.Windows.Media.Animation;
using DevExpress.Utils;
using DevExpress.Utils.Design.DataAccess;

namespace DevExpress.Garsator.Accordion
{
	#region AccordionItem
	/// <summary>
	/// The expander part drives opacity and storyboard handling, and the header part gets the mouse
	/// handlers. If either part is absent, GetTemplateChild yields null and that behaviour is
	/// simply skipped.
	/// </summary>
	[TemplatePart(Name = PART_Expander, Type = typeof(DXExpander))]
	[TemplatePart(Name = PART_HeaderContainer, Type = typeof(Grid))]
	[DataAccessMetadata("All", SupportedProcessingModes = "Simple", Platform = "Wpf")]
	public class AccordionItem : TreeViewItem, IVirtualizingPanelOwner {
		#region public static dependency props & props
		/// <summary>
		/// Attached and also readable on the item itself through SearchTag. The metadata has no
		/// default value, so an unset tag reads as null.
		/// </summary>
		public static readonly DependencyProperty SearchTagProperty = DependencyProperty.RegisterAttached("SearchTag", typeof(string), typeof(AccordionItem), new FrameworkPropertyMetadata());
		/// <summary>
		/// Each private property from here down is bound in the constructor to the matching
		/// accordion (or view) property. Its change callback therefore fires whenever that
		/// accordion-wide setting changes, and it refreshes only this item's derived state.
		/// </summary>
		[IgnoreDependencyPropertiesConsistencyChecker]
		static readonly DependencyProperty ExpandItemOnHeaderClickProperty = DependencyProperty.Register("ExpandItemOnHeaderClick", typeof(bool), typeof(AccordionItem), new FrameworkPropertyMetadata((d, e) => ((AccordionItem)d).UpdateHighlighting()));
		[IgnoreDependencyPropertiesConsistencyChecker]
		static readonly DependencyProperty ExpandModeProperty = DependencyProperty.Register("ExpandMode", typeof(ExpandMode), typeof(AccordionItem), new FrameworkPropertyMetadata((d, e) => ((AccordionItem)d).UpdateHighlighting()));
		[IgnoreDependencyPropertiesConsistencyChecker]
		static readonly DependencyProperty SelectionModeProperty = DependencyProperty.Register("SelectionMode", typeof(SelectionMode), typeof(AccordionItem), new FrameworkPropertyMetadata((d, e) => ((AccordionItem)d).UpdateHighlighting()));
		[IgnoreDependencyPropertiesConsistencyChecker]
		static readonly DependencyProperty SelectionUnitProperty = DependencyProperty.Register("SelectionUnit", typeof(SelectionUnit), typeof(AccordionItem), new FrameworkPropertyMetadata((d, e) => ((AccordionItem)d).UpdateHighlighting()));
		[IgnoreDependencyPropertiesConsistencyChecker]
		static readonly DependencyProperty FilterPredicateProperty = DependencyProperty.Register("FilterPredicate", typeof(Func<ItemsControl, object, bool>), typeof(AccordionItem), new FrameworkPropertyMetadata((d, e) => ((AccordionItem)d).OnFilterPredicateChanged()));
		[IgnoreDependencyPropertiesConsistencyChecker]
		static readonly DependencyProperty ItemGlyphPositionProperty = DependencyProperty.Register("ItemGlyphPosition", typeof(GlyphPosition), typeof(AccordionItem), new FrameworkPropertyMetadata((d, e) => ((AccordionItem)d).UpdateActualGlyphPosition()));
		[IgnoreDependencyPropertiesConsistencyChecker]
		static readonly DependencyProperty AllowItemAnimationProperty = DependencyProperty.Register("AllowItemAnimation", typeof(bool), typeof(AccordionItem), new FrameworkPropertyMetadata(true, (d, e) => ((AccordionItem)d).OnAllowAnimationChanged() ));
		/// <summary>
		/// The default is copied from the accordion's own property default, so an item with no
		/// accordion binding yet computes the same actual position the accordion would.
		/// </summary>
		[IgnoreDependencyPropertiesConsistencyChecker]
		static readonly DependencyProperty SubItemExpandButtonPositionProperty = DependencyProperty.Register("SubItemExpandButtonPosition", typeof(ExpandButtonPosition), typeof(AccordionItem), new FrameworkPropertyMetadata(AccordionControl.SubItemExpandButtonPositionProperty.DefaultMetadata.DefaultValue, (d, e) => ((AccordionItem)d).UpdateActualExpandButtonPosition()));
		[IgnoreDependencyPropertiesConsistencyChecker]
		static readonly DependencyProperty RootItemExpandButtonPositionProperty = DependencyProperty.Register("RootItemExpandButtonPosition", typeof(ExpandButtonPosition), typeof(AccordionItem), new FrameworkPropertyMetadata(AccordionControl.RootItemExpandButtonPositionProperty.DefaultMetadata.DefaultValue, (d, e) => ((AccordionItem)d).UpdateActualExpandButtonPosition()));
		[IgnoreDependencyPropertiesConsistencyChecker]
		static readonly DependencyProperty RootItemDisplayModeProperty = DependencyProperty.Register("RootItemDisplayMode", typeof(RootItemDisplayMode), typeof(AccordionItem), new FrameworkPropertyMetadata(AccordionControl.RootItemDisplayModeProperty.DefaultMetadata.DefaultValue, (d, e) => ((AccordionItem)d).OnRootItemDisplayModeChanged()));
		/// <summary>
		/// Bound to the accordion's IsExpandedView property, not IsExpanded, though its default
		/// comes from IsExpanded. A change re-runs the collapsed-mode processing, which acts only
		/// while this value is false.
		/// </summary>
		[IgnoreDependencyPropertiesConsistencyChecker]
		static readonly DependencyProperty IsAccordionExpandedProperty = DependencyProperty.Register("IsAccordionExpanded", typeof(bool), typeof(AccordionItem), new FrameworkPropertyMetadata(AccordionControl.IsExpandedProperty.DefaultMetadata.DefaultValue, (d, e) => ((AccordionItem)d).RaiseItemChangedProcessing()));
		/// <summary>
		/// Changes to the selected root item, or to the collapsed click action below, matter only
		/// in navigation-pane select mode. RaiseItemChangedProcessingForNavigation checks that mode
		/// before doing anything.
		/// </summary>
		[IgnoreDependencyPropertiesConsistencyChecker]
		static readonly DependencyProperty SelectedRootItemProperty = DependencyProperty.Register("SelectedRootItem", typeof(object), typeof(AccordionItem), new FrameworkPropertyMetadata(AccordionControl.SelectedRootItemProperty.DefaultMetadata.DefaultValue, (d, e) => ((AccordionItem)d).RaiseItemChangedProcessingForNavigation()));
		[IgnoreDependencyPropertiesConsistencyChecker]
		static readonly DependencyProperty CollapsedItemClickActionProperty = DependencyProperty.Register("CollapsedItemClickAction", typeof(CollapsedItemClickAction), typeof(AccordionItem), new FrameworkPropertyMetadata(AccordionControl.CollapsedItemClickActionProperty.DefaultMetadata.DefaultValue, (d, e) => ((AccordionItem)d).RaiseItemChangedProcessingForNavigation()));
		[IgnoreDependencyPropertiesConsistencyChecker]
		static readonly DependencyProperty AccordionViewModeProperty = DependencyProperty.Register("AccordionViewMode", typeof(AccordionViewMode), typeof(AccordionItem), new FrameworkPropertyMetadata(AccordionControl.ViewModeProperty.DefaultMetadata.DefaultValue, (d, e) => ((AccordionItem)d).OnViewModeChanged()));

		/// <summary>
		/// Class handler for every bring-into-view request raised by an item. While
		/// bringIntoViewLocker is held, which happens during OnGotFocus on an already selected
		/// item, the request is marked handled so focusing does not scroll. The |= keeps a request
		/// that was already handled elsewhere handled.
		/// </summary>
		static void OnRequestBringIntoViewEvent(object sender, RequestBringIntoViewEventArgs e) {
			var item = (AccordionItem)sender;
			e.Handled |= item.bringIntoViewLocker.IsLocked;
		}
		/// <summary>
		/// Mirrors the accordion's AllowAnimation. Its callback copies the value into the public
		/// read-only AllowAnimation and resets the expander storyboards.
		/// </summary>
		private bool AllowItemAnimation {
			get { return (bool)GetValue(AllowItemAnimationProperty); }
			set { SetValue(AllowItemAnimationProperty, value); }
		}
		/// <summary>
		/// Guard rejects a null element before any value is written.
		/// </summary>
		public static void SetSearchTag(DependencyObject element, string value) {
			Guard.ArgumentNotNull(element, "element");
			element.SetValue(SearchTagProperty, value);
		}
		public static string GetSearchTag(DependencyObject element) {
			Guard.ArgumentNotNull(element, "element");
			return (string)element.GetValue(SearchTagProperty);
		}
		[TypeConverter(typeof(ObjectConverter))]
		public string SearchTag {
			get { return (string)GetValue(SearchTagProperty); }
			set { SetValue(SearchTagProperty, value); }
		}

		bool ExpandItemOnHeaderClick {
			get { return (bool)GetValue(ExpandItemOnHeaderClickProperty); }
			set { SetValue(ExpandItemOnHeaderClickProperty, value); }
		}
		SelectionMode SelectionMode {
			get { return (SelectionMode)GetValue(SelectionModeProperty); }
			set { SetValue(SelectionModeProperty, value); }
		}
		SelectionUnit SelectionUnit {
			get { return (SelectionUnit)GetValue(SelectionUnitProperty); }
			set { SetValue(SelectionUnitProperty, value); }
		}
		Func<ItemsControl, object, bool> FilterPredicate {
			get { return (Func<ItemsControl, object, bool>)GetValue(FilterPredicateProperty); }
			set { SetValue(FilterPredicateProperty, value); }
		}
		GlyphPosition ItemGlyphPosition {
			get { return (GlyphPosition)GetValue(ItemGlyphPositionProperty); }
			set { SetValue(ItemGlyphPositionProperty, value); }
		}
		ExpandButtonPosition RootItemExpandButtonPosition {
			get { return (ExpandButtonPosition)GetValue(RootItemExpandButtonPositionProperty); }
			set { SetValue(RootItemExpandButtonPositionProperty, value); }
		}
		ExpandButtonPosition SubItemExpandButtonPosition {
			get { return (ExpandButtonPosition)GetValue(SubItemExpandButtonPositionProperty); }
			set { SetValue(SubItemExpandButtonPositionProperty, value); }
		}
		RootItemDisplayMode RootItemDisplayMode {
			get { return (RootItemDisplayMode)GetValue(RootItemDisplayModeProperty); }
			set { SetValue(RootItemDisplayModeProperty, value); }
		}
		bool IsAccordionExpanded {
			get { return (bool)GetValue(IsAccordionExpandedProperty); }
			set { SetValue(IsAccordionExpandedProperty, value); }
		}

		#region Glyph
		/// <summary>
		/// Shares the glyph presenter's stretch property with Uniform as this owner's default, so
		/// templates can bind to it directly.
		/// </summary>
		public static readonly DependencyProperty GlyphStretchProperty =
			GlyphPresenter.GlyphStretchProperty.AddOwner(typeof(AccordionItem), new FrameworkPropertyMetadata(Stretch.Uniform));
		public Stretch GlyphStretch {
			get { return (Stretch)GetValue(GlyphStretchProperty); }
			set { SetValue(GlyphStretchProperty, value); }
		}

		/// <summary>
		/// Null means no explicit glyph size is requested.
		/// </summary>
		public static readonly DependencyProperty GlyphSizeProperty =
			ItemPresenter.GlyphSizeProperty.AddOwner(typeof(AccordionItem), new FrameworkPropertyMetadata(default(Size?)));
		public Size? GlyphSize {
			get { return (Size?)GetValue(GlyphSizeProperty); }
			set { SetValue(GlyphSizeProperty, value); }
		}
		#endregion
		#endregion

		/// <summary>
		/// Strategy registration runs before the dependency properties are created. Each read-only
		/// property gets a key, used by the private setters, and a public property. Callbacks
		/// chain: a new ItemLevel recomputes ItemType, whose callback recomputes
		/// ActualExpandButtonPosition. IsExpanded and IsSelected get coercion hooks so the view can
		/// veto changes. ItemsSource values are wrapped into a collection view, and each change
		/// rebuilds the sync helper.
		/// </summary>
		static AccordionItem() {
			AccordionStrategyRegistrator.RegisterAccordionItemStrategy();
			DependencyPropertyRegistrator<AccordionItem>.New()
				.RegisterReadOnly(x => x.ItemLevel, out ItemLevelPropertyKey, out ItemLevelProperty, default(int), d =>
				{
					// For example, moving an item from level 0 to level 1 under Group root display
					// changes it from RootItem to SubItem.
					d.UpdateItemType();
				})
				.RegisterReadOnly(x => x.ItemType, out ItemTypePropertyKey, out ItemTypeProperty, AccordionItemType.RootItem, d =>
				{
					// An item type change can switch between the root and sub-item expand-button
					// settings, or to None for a wrapper.
					d.UpdateActualExpandButtonPosition();
				})
				.RegisterReadOnly(x => x.IsPressed, out IsPressedPropertyKey, out IsPressedProperty, false)
				.RegisterReadOnly(x => x.IsMouseOverHeader, out IsMouseOverHeaderPropertyKey, out IsMouseOverHeaderProperty, false)
				.RegisterReadOnly(x => x.ActualExpandButtonPosition, out ActualExpandButtonPositionPropertyKey, out ActualExpandButtonPositionProperty, DevExpress.Garsator.Accordion.ExpandButtonPosition.Left)
				.RegisterReadOnly(x => x.ActualHighlightOnHover, out ActualHighlightOnHoverPropertyKey, out ActualHighlightOnHoverProperty, false)
				.RegisterReadOnly(x => x.ActualHighlightOnPress, out ActualHighlightOnPressPropertyKey, out ActualHighlightOnPressProperty, false)
				.RegisterReadOnly(x => x.ActualGlyphPosition, out ActualGlyphPositionPropertyKey, out ActualGlyphPositionProperty, DevExpress.Garsator.Accordion.GlyphPosition.Left)
				.RegisterReadOnly(x => x.AllowAnimation, out AllowAnimationPropertyKey, out AllowAnimationProperty, true)
				.RegisterReadOnly(x => x.ItemVisibilityMode, out ItemVisibilityModePropertyKey, out ItemVisibilityModeProperty, ItemVisibilityMode.Visible)
				.Register(x => x.ItemDisplayMode, out ItemDisplayModeProperty, ItemDisplayMode.Default, d => d.UpdateItemType())
				.Register(x => x.GlyphPosition, out GlyphPositionProperty, default(GlyphPosition?), d => d.UpdateActualGlyphPosition())
				.Register(x => x.Glyph, out GlyphProperty, default(ImageSource))
				.Register(x => x.GlyphTemplate, out GlyphTemplateProperty, default(DataTemplate))
				.Register(x => x.GlyphTemplateSelector, out GlyphTemplateSelectorProperty, default(DataTemplateSelector))
				.Register(x => x.HighlightOnHover, out HighlightOnHoverProperty, default(bool?), d => d.UpdateActualHighlightOnHover())
				.Register(x => x.HighlightOnPress, out HighlightOnPressProperty, default(bool?), d => d.UpdateActualHighlightOnPress())
				.Register(x => x.ExpandButtonPosition, out ExpandButtonPositionProperty, default(ExpandButtonPosition?), d => d.UpdateActualExpandButtonPosition())
				.Register(x => x.ShowInCollapsedMode, out ShowInCollapsedModeProperty, false, d => d.RaiseItemChangedProcessing(true))
				.Register(x => x.Command, out CommandProperty, default(ICommand), (d, e) => d.OnCommandChanged((ICommand)e.OldValue, (ICommand)e.NewValue))
				.Register(x => x.CommandParameter, out CommandParameterProperty, default(object), d => d.UpdateCanExecute())
				.Register(x => x.CommandTarget, out CommandTargetProperty, default(IInputElement), d => d.UpdateCanExecute())
				.Register(x => x.CanSelect, out CanSelectProperty, true)
				.RegisterAttached(x => GetPeekFormTemplate(x), out PeekFormTemplateProperty, default(DataTemplate))
				.RegisterAttached(x => GetPeekFormTemplateSelector(x), out PeekFormTemplateSelectorProperty, default(DataTemplateSelector))
				.RegisterAttached(x => GetAllowPeekForm(x), out AllowPeekFormProperty, true)
				.OverrideMetadata(IsExpandedProperty, d => { }, (x, v) => x.CoerceIsExpanded(v))
				.OverrideMetadata(IsSelectedProperty, d => { }, (x, v) => x.CoerceIsSelected(v))
				.OverrideMetadata(ItemsSourceProperty, d => d.UpdateSyncCollectionHelper(), (x, v) => AccordionHelper.CreateCollectionViewWrapper(v))
				.OverrideDefaultStyleKey();
			// Lets the focus lock in OnGotFocus suppress scrolling for every instance, without a
			// handler on each item.
			EventManager.RegisterClassHandler(typeof(AccordionItem), RequestBringIntoViewEvent, new RequestBringIntoViewEventHandler(OnRequestBringIntoViewEvent));
			// Continue lets Tab move through this item's children and then go on to the next
			// element outside it.
			KeyboardNavigation.TabNavigationProperty.OverrideMetadata(typeof(AccordionItem), new FrameworkPropertyMetadata(KeyboardNavigationMode.Continue));
		}
		/// <summary>
		/// Bindings are set before the first UpdateActualExpandButtonPosition call, so that call
		/// reads bound values where the accordion is already reachable.
		/// </summary>
		public AccordionItem() {
			Loaded += OnLoaded;
			this.SetAccordionBinding(ExpandItemOnHeaderClickProperty, AccordionControl.ExpandItemOnHeaderClickProperty);
			this.SetAccordionBinding(SelectionModeProperty, AccordionControl.SelectionModeProperty);
			this.SetAccordionBinding(SelectionUnitProperty, AccordionControl.SelectionUnitProperty);
			this.SetAccordionBinding(ItemGlyphPositionProperty, AccordionControl.ItemGlyphPositionProperty);
			this.SetAccordionBinding(ExpandModeProperty, AccordionControl.ExpandModeProperty);
			this.SetAccordionBinding(AllowItemAnimationProperty, AccordionControl.AllowAnimationProperty);
			this.SetAccordionBinding(SubItemExpandButtonPositionProperty, AccordionControl.SubItemExpandButtonPositionProperty);
			this.SetAccordionBinding(RootItemExpandButtonPositionProperty, AccordionControl.RootItemExpandButtonPositionProperty);
			this.SetAccordionBinding(RootItemDisplayModeProperty, AccordionControl.RootItemDisplayModeProperty);
			// The filter predicate comes from the view, unlike the other settings, which come from
			// the accordion.
			this.SetViewBinding(FilterPredicateProperty, AccordionView.FilterPredicateProperty);
			this.SetAccordionBinding(IsAccordionExpandedProperty, AccordionControl.IsExpandedViewProperty);
			this.SetAccordionBinding(SelectedRootItemProperty, AccordionControl.SelectedRootItemProperty);
			this.SetAccordionBinding(CollapsedItemClickActionProperty, AccordionControl.CollapsedItemClickActionProperty);
			this.SetAccordionBinding(AccordionViewModeProperty, AccordionControl.ViewModeProperty);
			UpdateActualExpandButtonPosition();
			UpdateSyncCollectionHelper();
			// IsEnabledCore ANDs this flag in. Left at its default of false, an item with no
			// command would report itself disabled until a Command was assigned.
			canExecute = true;
		}

		#region Expander [Part_Expander]
		const string PART_Expander = "PART_Expander";
		const string PART_HeaderContainer = "PART_HeaderContainer";
		#endregion

		/// <summary>
		/// Parts are fetched again after every template change. Highlighting and collapsed-mode
		/// processing run afterwards because both depend on the header container, and processing is
		/// skipped while it is null.
		/// </summary>
		public override void OnApplyTemplate() {
			base.OnApplyTemplate();
			UpdateExpander();
			UpdateHeaderContainer();
			UpdateHighlighting();
			RaiseItemChangedProcessing();
		}

		/// <summary>
		/// Only the navigation-pane view reacts to loading. Root items always notify the accordion
		/// there, and deeper items do so only when collapsed clicks select. The true argument is
		/// passed here, whereas the other calls in this file pass false.
		/// </summary>
		void OnLoaded(object sender, RoutedEventArgs e) {
			var accordion = GetAccordion();
			if(accordion == null || accordion.ActualViewMode != AccordionViewMode.NavigationPane) return;
			if(ItemLevel == 0 || accordion.CollapsedItemClickAction == CollapsedItemClickAction.Select)
				accordion.ItemChangedProcessing(this, true);
		}

		#region Expander
		DXExpander expander;
		bool isExpanderLoaded;
		/// <summary>
		/// The Loaded handler is detached from the old part first, so a replaced template does not
		/// keep this item subscribed. The flag starts from IsLoaded because the handler only
		/// catches loads that happen later.
		/// </summary>
		void UpdateExpander() {
			if(expander != null)
				expander.Loaded -= Expander_Loaded;
			expander = (DXExpander)GetTemplateChild(PART_Expander);
			isExpanderLoaded = expander != null ? expander.IsLoaded : false;
			if(expander != null)
				expander.Loaded += Expander_Loaded;
			UpdateExpanderOpacity();
		}
		void Expander_Loaded(object sender, RoutedEventArgs e) {
			isExpanderLoaded = true;
		}
		#endregion

		#region HeaderContainer
		Grid headerContainer;
		/// <summary>
		/// Handlers move from the old header grid to the new one in the same way, so each header
		/// has at most one set from this item.
		/// </summary>
		void UpdateHeaderContainer() {
			if(headerContainer != null) {
				headerContainer.MouseLeftButtonDown -= OnHeaderContainerMouseDown;
				headerContainer.MouseLeftButtonUp -= OnHeaderContainerMouseUp;
				headerContainer.MouseEnter -= OnHeaderContainerMouseEnter;
				headerContainer.MouseLeave -= OnHeaderContainerMouseLeave;
			}
			headerContainer = (Grid)GetTemplateChild(PART_HeaderContainer);
			if(headerContainer != null) {
				headerContainer.MouseLeftButtonDown += OnHeaderContainerMouseDown;
				headerContainer.MouseLeftButtonUp += OnHeaderContainerMouseUp;
				headerContainer.MouseEnter += OnHeaderContainerMouseEnter;
				headerContainer.MouseLeave += OnHeaderContainerMouseLeave;
			}
		}
		/// <summary>
		/// Expansion toggles on mouse down, not on click. It goes through the accordion using the
		/// data item, not the container, and only when the accordion enables header clicks and the
		/// view allows a change. The press state and the command follow even if expansion was not
		/// toggled.
		/// </summary>
		void OnHeaderContainerMouseDown(object sender, MouseButtonEventArgs e) {
			var accordion = GetAccordion();
			if(accordion == null) return;
			if(accordion.ExpandItemOnHeaderClick && View.CanChangeContainerExpanded(this))
				accordion.SetIsExpanded(this.GetItemFromContainer(), !IsExpanded);
			IsPressed = true;
			ExecuteCommand();
		}
		/// <summary>
		/// Only the header's own mouse-up clears the pressed state. Leaving the header clears it
		/// too, so a release elsewhere does not leave it stuck.
		/// </summary>
		void OnHeaderContainerMouseUp(object sender, MouseButtonEventArgs e) {
			IsPressed = false;
		}
		/// <summary>
		/// uiCanSelect is refreshed on entry because it asks the accordion, and hover highlighting
		/// depends on it.
		/// </summary>
		void OnHeaderContainerMouseEnter(object sender, MouseEventArgs e) {
			IsMouseOverHeader = true;
			UpdateUICanSelect();
			UpdateHighlighting();
		}
		void OnHeaderContainerMouseLeave(object sender, MouseEventArgs e) {
			IsPressed = false;
			IsMouseOverHeader = false;
		}
		#endregion

		#region Input
		/// <summary>
		/// A gesture the accordion's commands exclude returns early, so neither the accordion nor
		/// the base class sees it. A missing accordion counts as not excluded. Otherwise the
		/// accordion handles the key first and the base still runs.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e) {
			if(GetAccordion().Return(x => x.Commands.IsExcludedGesture(e.Key, ModifierKeysHelper.GetKeyboardModifiers()), () => false)) return;
			if(!e.Handled)
				e.Handled = GetAccordion().HandleKey(this, e.Key);
			base.OnKeyDown(e);
		}
		/// <summary>
		/// Marking the event handled stops the tree item's own select-on-click. That happens when
		/// the item is not selectable from the UI, the press was outside the header, or it is a
		/// second click: for a double click, ClickCount is 2 on the second press.
		/// </summary>
		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e) {
			if(!CanSelectContainerFromUI() || !IsMouseOverHeader || e.ClickCount > 1)
				e.Handled = true;
			base.OnMouseLeftButtonDown(e);
		}
		/// <summary>
		/// A selected item still runs the base focus logic, but under the lock so no
		/// bring-into-view request survives. For unselected items, a header hover has already
		/// refreshed uiCanSelect, so it is refreshed here only for focus from elsewhere, such as
		/// the keyboard. The base, which can select the item, is skipped when selection is not
		/// allowed.
		/// </summary>
		protected override void OnGotFocus(RoutedEventArgs e) {
			if(IsSelected) {
				bringIntoViewLocker.DoLockedAction(() => base.OnGotFocus(e));
				return;
			}
			if(!IsMouseOverHeader)
				UpdateUICanSelect();
			if(CanSelectContainerFromUI())
				base.OnGotFocus(e);
		}
		#endregion

		#region Highlighting
		/// <summary>
		/// Both flags are recomputed together because they share their inputs: expansion
		/// eligibility, selection and the command state.
		/// </summary>
		internal void UpdateHighlighting() {
			UpdateActualHighlightOnHover();
			UpdateActualHighlightOnPress();
		}
		protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e) {
			base.OnItemsChanged(e);
			UpdateHighlighting();
		}
		/// <summary>
		/// An explicit HighlightOnHover replaces the computed reason but is still ANDed with not
		/// selected. For example, true on a selected item gives false. When unset, hover
		/// highlighting needs a header-click expand, UI selectability or an executable command.
		/// </summary>
		void UpdateActualHighlightOnHover() { ActualHighlightOnHover = (HighlightOnHover ?? (CanChangeIsExpandedOnHeaderClick() || CanSelectContainerFromUI() || HasExecutableCommand())) && !IsSelected; }
		/// <summary>
		/// Unlike hover, an explicit value is used as is, and being selected is itself a reason to
		/// highlight on press.
		/// </summary>
		void UpdateActualHighlightOnPress() { ActualHighlightOnPress = HighlightOnPress ?? (CanChangeIsExpandedOnHeaderClick() || IsSelected || HasExecutableCommand()); }
		#endregion

		#region Collection, Container
		/// <summary>
		/// Held only while a selected item runs the base OnGotFocus, and read by the class handler
		/// for bring-into-view requests.
		/// </summary>
		readonly Locker bringIntoViewLocker = new Locker();
		/// <summary>
		/// Hides the base Items with a plain observable collection that the sync helper is built
		/// on. ItemsView keeps access to the base ItemCollection.
		/// </summary>
		public ObservableCollection<object> Items { get { return itemsCore; } }
		readonly ObservableCollection<object> itemsCore = new ObservableCollection<object>();
		ItemCollection ItemsView { get { return base.Items; } }
		internal void OnCurrentViewChanged() {
			UpdateSyncCollectionHelper();
		}
		/// <summary>
		/// Called when a generated container is released. Clearing IsExpanded stops expansion state
		/// from carrying over to the next data item a recycled container shows. An item that is its
		/// own container keeps its value.
		/// </summary>
		internal void ClearContainer(object item) {
			if(item is AccordionItem) return;
			this.ClearValue(IsExpandedProperty);
		}
		#endregion

		#region overrides
		/// <summary>
		/// Child items get accordion items as containers, so nested levels behave the same way.
		/// </summary>
		protected override DependencyObject GetContainerForItemOverride() {
			return new AccordionItem();
		}
		/// <summary>
		/// The view configures the container for the item before the base class prepares it. A
		/// missing view leaves that step out.
		/// </summary>
		protected override void PrepareContainerForItemOverride(DependencyObject element, object item) {
			var container = (AccordionItem)element;
			View.Do(x => x.UpdateContainer(container, item));
			base.PrepareContainerForItemOverride(element, item);
		}
		protected override void ClearContainerForItemOverride(DependencyObject element, object item) {
			base.ClearContainerForItemOverride(element, item);
			((AccordionItem)element).ClearContainer(item);
		}
		protected override bool IsItemItsOwnContainerOverride(object item) {
			return item is AccordionItem;
		}
		#endregion overrides

		#region IItemsControl
		/// <summary>
		/// The previous helper is destroyed before a new one is made, so only one helper is tied to
		/// this control at a time. It is called from the constructor, on ItemsSource changes and on
		/// current-view changes.
		/// </summary>
		void UpdateSyncCollectionHelper() {
			if (syncHelper != null) syncHelper.Destroy();
			syncHelper = new ItemsControlSyncCollectionHelper(this, Items);
		}
		ItemsControlSyncCollectionHelper syncHelper;
		#endregion

		#region IsExpanded
		protected override void OnExpanded(RoutedEventArgs e) { 
			base.OnExpanded(e);
			UpdateExpanderOpacity();
			UpdateHighlighting();
		}
		protected override void OnCollapsed(RoutedEventArgs e) { 
			base.OnCollapsed(e);
			UpdateExpanderOpacity();
			UpdateHighlighting();
		}
		/// <summary>
		/// With animation on, opacity is set only before the expander has loaded: 1 when expanded,
		/// 0 when collapsed, so the first frame matches the state. After load, the value is left
		/// alone. With animation off, the expander is always fully opaque.
		/// </summary>
		void UpdateExpanderOpacity() {
			if(expander == null) return;
			if(AllowAnimation) {
				if(!isExpanderLoaded)
					expander.Opacity = IsExpanded ? 1 : 0;
			} else expander.Opacity = 1;
		}
		/// <summary>
		/// A requested value that differs from the current one is accepted only if the view allows
		/// a change. Otherwise the current value is returned. For example, collapsed and set to
		/// true while the view refuses gives false.
		/// </summary>
		bool CoerceIsExpanded(bool newValue) {
			return newValue != IsExpanded && CanChangeIsExpanded() ? newValue : IsExpanded;
		}
		bool CanChangeIsExpandedOnHeaderClick() {
			return ExpandItemOnHeaderClick && CanChangeIsExpanded();
		}
		/// <summary>
		/// Changes are allowed freely when there is no view, or when the container is not linked to
		/// a data item (UnsetValue). Otherwise the view decides.
		/// </summary>
		bool CanChangeIsExpanded() {
			return View == null || this.GetItemFromContainer() == DependencyProperty.UnsetValue || View.CanChangeContainerExpanded(this);
		}
		#endregion

		#region IsSelected
		public static readonly DependencyProperty CanSelectProperty;
		public bool CanSelect {
			get { return (bool)GetValue(CanSelectProperty); }
			set { SetValue(CanSelectProperty, value); }
		}
		protected override void OnSelected(RoutedEventArgs e) {
			base.OnSelected(e);
			UpdateHighlighting();
		}
		protected override void OnUnselected(RoutedEventArgs e) {
			base.OnUnselected(e);
			UpdateHighlighting();
		}
		/// <summary>
		/// Deselection is always accepted. Selection needs the view's approval, so setting true on
		/// an unapproved item gives false.
		/// </summary>
		bool CoerceIsSelected(bool newValue) {
			return newValue && CanSelectContainer();
		}
		/// <summary>
		/// Adds the cached per-item check from UpdateUICanSelect to the view's check. Each header
		/// hover refreshes the cache.
		/// </summary>
		bool CanSelectContainerFromUI() {
			return CanSelectContainer() && uiCanSelect;
		}
		bool CanSelectContainer() {
			return View == null || View.CanSelectContainer(this);
		}
		/// <summary>
		/// Refreshes by default. Callers that refreshed just before can pass false to read the
		/// cached value.
		/// </summary>
		internal bool GetUICanSelect(bool update = true) {
			if (update) UpdateUICanSelect();
			return uiCanSelect;
		}
		/// <summary>
		/// A navigation target must be enabled, visible (Collapsed or Hidden fail) and selectable
		/// from the UI after a fresh check.
		/// </summary>
		internal bool CanNavigateTo() {
			return IsEnabled && Visibility == Visibility.Visible && GetUICanSelect();
		}
		bool uiCanSelect = true;
		/// <summary>
		/// The accordion's can-select event is raised only when an accordion and a real data item
		/// exist; otherwise that part counts as true. The item's own CanSelect false always wins.
		/// </summary>
		void UpdateUICanSelect() {
			var accordion = GetAccordion();
			var item = this.GetItemFromContainer();
			bool canSelect = accordion == null || item == null || item == DependencyProperty.UnsetValue || accordion.RaiseCanSelectItem(item);
			uiCanSelect = CanSelect & canSelect;
		}
		#endregion

		#region Command
		public static readonly DependencyProperty CommandProperty;
		public static readonly DependencyProperty CommandParameterProperty;
		public static readonly DependencyProperty CommandTargetProperty;
		public ICommand Command {
			get { return (ICommand)GetValue(CommandProperty); }
			set { SetValue(CommandProperty, value); }
		}
		public object CommandParameter {
			get { return GetValue(CommandParameterProperty); }
			set { SetValue(CommandParameterProperty, value); }
		}
		public IInputElement CommandTarget {
			get { return (IInputElement)GetValue(CommandTargetProperty); }
			set { SetValue(CommandTargetProperty, value); }
		}
		/// <summary>
		/// Disabling through IsEnabledCore greys out and blocks the item whenever its command
		/// cannot run. UpdateCanExecute coerces IsEnabled so this is re-read.
		/// </summary>
		protected override bool IsEnabledCore {
			get { return base.IsEnabledCore && canExecute; }
		}
		/// <summary>
		/// The handler delegate is stored in a field so the exact instance can be removed from the
		/// old command. Only one command is subscribed at a time.
		/// </summary>
		void OnCommandChanged(ICommand oldCommand, ICommand newCommand) {
			if (oldCommand != null) {
				oldCommand.CanExecuteChanged -= onCanExecuteChangedEventHandler;
				onCanExecuteChangedEventHandler = null;
			}
			if (newCommand != null) {
				onCanExecuteChangedEventHandler = OnCanExecuteChanged;
				newCommand.CanExecuteChanged += onCanExecuteChangedEventHandler;
			}
			UpdateCanExecute();
		}
		void OnCanExecuteChanged(object sender, EventArgs e) {
			UpdateCanExecute();
			UpdateHighlighting();
		}
		/// <summary>
		/// A null command counts as executable. RoutedCommand is checked with CommandTarget, and
		/// other commands with the parameter only. The result is cached in canExecute.
		/// </summary>
		void UpdateCanExecute() {
			canExecute = Command == null || (Command is RoutedCommand
				? ((RoutedCommand)Command).CanExecute(CommandParameter, CommandTarget)
				: Command.CanExecute(CommandParameter));
			CoerceValue(IsEnabledProperty);
		}
		/// <summary>
		/// Uses the cached canExecute rather than asking the command again. The routed or plain
		/// execute path matches the one used for the check.
		/// </summary>
		internal void ExecuteCommand() {
			if (Command == null || !canExecute) return;
			var routedCommand = Command as RoutedCommand;
			if (routedCommand != null) routedCommand.Execute(CommandParameter, CommandTarget);
			else Command.Execute(CommandParameter);
		}
		internal bool HasExecutableCommand() {
			return Command != null && canExecute;
		}
		EventHandler onCanExecuteChangedEventHandler;
		bool canExecute;
		#endregion

		#region IVirtualizingPanelOwner
		/// <summary>
		/// Storage for the panel assigned through IVirtualizingPanelOwner. The internal property
		/// exposes it to this assembly without a setter.
		/// </summary>
		AccordionVirtualizingPanel IVirtualizingPanelOwner.VirtualizingPanel { get; set; }
		internal AccordionVirtualizingPanel VirtualizingPanel {
			get { return ((IVirtualizingPanelOwner)this).VirtualizingPanel; }
		}
		#endregion

		#region Internal

		#region ItemType
		public static readonly DependencyProperty ItemLevelProperty;
		static readonly DependencyPropertyKey ItemLevelPropertyKey;
		public int ItemLevel {
			get { return (int)GetValue(ItemLevelProperty); }
			private set { SetValue(ItemLevelPropertyKey, value); }
		}
		public static readonly DependencyProperty ItemTypeProperty;
		static readonly DependencyPropertyKey ItemTypePropertyKey;
		public AccordionItemType ItemType {
			get { return (AccordionItemType)GetValue(ItemTypeProperty); }
			private set { SetValue(ItemTypePropertyKey, value); }
		}
		void OnRootItemDisplayModeChanged() {
			UpdateItemType();
			UpdateActualExpandButtonPosition();
		}
		/// <summary>
		/// Header display mode makes the item a Wrapper at any level. Otherwise only level 0 under
		/// Group root display is a RootItem. For example, level 0 with any other root display mode
		/// gives SubItem, and so does any level 1 item.
		/// </summary>
		void UpdateItemType() {
			ItemType = ItemDisplayMode == ItemDisplayMode.Header ? AccordionItemType.Wrapper 
				: (ItemLevel == 0 && RootItemDisplayMode == RootItemDisplayMode.Group ? AccordionItemType.RootItem : AccordionItemType.SubItem);
		}
		/// <summary>
		/// The level is read-only to the public and set from inside the assembly. Setting it
		/// re-derives ItemType.
		/// </summary>
		internal void SetItemLevel(int itemLevel) {
			ItemLevel = itemLevel;
		}
		#endregion

		#region IsPressed, IsMouseOverHeader
		public static readonly DependencyProperty IsPressedProperty;
		static readonly DependencyPropertyKey IsPressedPropertyKey;
		public bool IsPressed {
			get { return (bool)GetValue(IsPressedProperty); }
			private set { SetValue(IsPressedPropertyKey, value); }
		}
		public static readonly DependencyProperty IsMouseOverHeaderProperty;
		static readonly DependencyPropertyKey IsMouseOverHeaderPropertyKey;
		public bool IsMouseOverHeader {
			get { return (bool)GetValue(IsMouseOverHeaderProperty); }
			private set { SetValue(IsMouseOverHeaderPropertyKey, value); }
		}
		#endregion

		#region ShowSubItems
		/// <summary>
		/// Applies to root items only, with an accordion present, and does nothing when the mode is
		/// unchanged. SetCurrentValue changes visibility without replacing a binding or local
		/// value: Collapsed hides the item, and every other mode shows it. For ShowSubItems, an
		/// animated expander jumps straight to the end of the expand storyboard; otherwise
		/// IsExpanded is set directly.
		/// </summary>
		internal void SetItemVisibilityMode(ItemVisibilityMode mode) {
			var accordion = GetAccordion();
			if(accordion == null || ItemLevel > 0 || ItemVisibilityMode == mode) return;
			ItemVisibilityMode = mode;
			SetCurrentValue(VisibilityProperty, ItemVisibilityMode == ItemVisibilityMode.Collapsed ? Visibility.Collapsed : Visibility.Visible);
			accordion.ItemChangedProcessing(this, false);
			if(mode != ItemVisibilityMode.ShowSubItems) return;
			if(expander != null && expander.HasAnimatedProperties)
				accordion.ExpandStoryboard.Do(d => d.SkipToFill(expander));
			else IsExpanded = true;
		}
		public static readonly DependencyProperty ItemVisibilityModeProperty;
		static readonly DependencyPropertyKey ItemVisibilityModePropertyKey;
		public ItemVisibilityMode ItemVisibilityMode {
			get { return (ItemVisibilityMode)GetValue(ItemVisibilityModeProperty); }
			private set { SetValue(ItemVisibilityModePropertyKey, value); }
		}
		#endregion

		#region ItemDisplayMode
		public static readonly DependencyProperty ItemDisplayModeProperty;
		public ItemDisplayMode ItemDisplayMode {
			get { return (ItemDisplayMode)GetValue(ItemDisplayModeProperty); }
			set { SetValue(ItemDisplayModeProperty, value); }
		}
		#endregion

		#region AllowAnimation
		/// <summary>
		/// The public read-only flag is updated first in every case. The storyboard reset needs a
		/// view and an expander with animated properties. The storyboard matching the current state
		/// is chosen: enabling animation jumps it to its end state on the expander, and disabling
		/// stops it there.
		/// </summary>
		void OnAllowAnimationChanged() {
			AllowAnimation = AllowItemAnimation;
			if (View == null || expander == null || !expander.HasAnimatedProperties) return;
			UpdateExpanderOpacity();
			var storyboard = IsExpanded ? GetAccordion().ExpandStoryboard : GetAccordion().CollapseStoryboard;
			var action = AllowItemAnimation ? (Action<Storyboard>)(d => d.SkipToFill(expander)) : d => d.Stop(expander);
			storyboard.Do(action);
		}
		public static readonly DependencyProperty AllowAnimationProperty;
		static readonly DependencyPropertyKey AllowAnimationPropertyKey;
		public bool AllowAnimation {
			get { return (bool)GetValue(AllowAnimationProperty); }
			private set { SetValue(AllowAnimationPropertyKey, value); }
		}
		#endregion

		#region GlyphPosition
		public static readonly DependencyProperty GlyphPositionProperty;
		public GlyphPosition? GlyphPosition {
			get { return (GlyphPosition?)GetValue(GlyphPositionProperty); }
			set { SetValue(GlyphPositionProperty, value); }
		}
		public static readonly DependencyProperty ActualGlyphPositionProperty;
		static readonly DependencyPropertyKey ActualGlyphPositionPropertyKey;
		public GlyphPosition ActualGlyphPosition {
			get { return (GlyphPosition)GetValue(ActualGlyphPositionProperty); }
			private set { SetValue(ActualGlyphPositionPropertyKey, value); }
		}
		/// <summary>
		/// The item's own GlyphPosition overrides the accordion-wide ItemGlyphPosition. For
		/// example, null with Right from the accordion gives Right.
		/// </summary>
		void UpdateActualGlyphPosition() {
			ActualGlyphPosition = GlyphPosition ?? ItemGlyphPosition;
		}
		#endregion

		#region ExpandButtonPosition
		public static readonly DependencyProperty ActualExpandButtonPositionProperty;
		static readonly DependencyPropertyKey ActualExpandButtonPositionPropertyKey;
		public static readonly DependencyProperty ExpandButtonPositionProperty;
		public ExpandButtonPosition ActualExpandButtonPosition {
			get { return (ExpandButtonPosition)GetValue(ActualExpandButtonPositionProperty); }
			private set { SetValue(ActualExpandButtonPositionPropertyKey, value); }
		}
		public ExpandButtonPosition? ExpandButtonPosition {
			get { return (ExpandButtonPosition?)GetValue(ExpandButtonPositionProperty); }
			set { SetValue(ExpandButtonPositionProperty, value); }
		}
		/// <summary>
		/// The item's explicit value wins. Otherwise root and sub items use the matching
		/// accordion-wide setting, and wrappers get None, so headers show no expand button.
		/// </summary>
		void UpdateActualExpandButtonPosition() {
			if(ExpandButtonPosition.HasValue) {
				ActualExpandButtonPosition = ExpandButtonPosition.Value;
				return;
			}
			if(ItemType == AccordionItemType.RootItem) ActualExpandButtonPosition = RootItemExpandButtonPosition;
			else if(ItemType == AccordionItemType.SubItem) ActualExpandButtonPosition = SubItemExpandButtonPosition;
			else ActualExpandButtonPosition = DevExpress.Garsator.Accordion.ExpandButtonPosition.None;
		}
		#endregion

		#region HighlightOnHover, HighlightOnPress
		public static readonly DependencyProperty ActualHighlightOnHoverProperty;
		static readonly DependencyPropertyKey ActualHighlightOnHoverPropertyKey;

		public static readonly DependencyProperty ActualHighlightOnPressProperty;
		static readonly DependencyPropertyKey ActualHighlightOnPressPropertyKey;

		public static readonly DependencyProperty HighlightOnHoverProperty;
		public bool? HighlightOnHover {
			get { return (bool?)GetValue(HighlightOnHoverProperty); }
			set { SetValue(HighlightOnHoverProperty, value); }
		}
		public bool ActualHighlightOnHover {
			get { return (bool)GetValue(ActualHighlightOnHoverProperty); }
			private set { SetValue(ActualHighlightOnHoverPropertyKey, value); }
		}
		public static readonly DependencyProperty HighlightOnPressProperty;
		public bool? HighlightOnPress {
			get { return (bool?)GetValue(HighlightOnPressProperty); }
			set { SetValue(HighlightOnPressProperty, value); }
		}
		public bool ActualHighlightOnPress {
			get { return (bool)GetValue(ActualHighlightOnPressProperty); }
			private set { SetValue(ActualHighlightOnPressPropertyKey, value); }
		}
		#endregion

		#region ShowInCollapsedMode
		/// <summary>
		/// A change forces collapsed-mode processing even if the item would not otherwise qualify.
		/// </summary>
		public static readonly DependencyProperty ShowInCollapsedModeProperty;
		public bool ShowInCollapsedMode {
			get { return (bool)GetValue(ShowInCollapsedModeProperty); }
			set { SetValue(ShowInCollapsedModeProperty, value); }
		}
		#endregion

		#region Glyph
		public static readonly DependencyProperty GlyphProperty;
		[TypeConverter(typeof(SvgImageSourceConverter))]
		public ImageSource Glyph {
			get { return (ImageSource)GetValue(GlyphProperty); }
			set { SetValue(GlyphProperty, value); }
		}

		public static readonly DependencyProperty GlyphTemplateProperty;
		public DataTemplate GlyphTemplate {
			get { return (DataTemplate)GetValue(GlyphTemplateProperty); }
			set { SetValue(GlyphTemplateProperty, value); }
		}

		public static readonly DependencyProperty GlyphTemplateSelectorProperty;
		public DataTemplateSelector GlyphTemplateSelector {
			get { return (DataTemplateSelector)GetValue(GlyphTemplateSelectorProperty); }
			set { SetValue(GlyphTemplateSelectorProperty, value); }
		}
		#endregion

		#region PeekFormTemplate
		public static readonly DependencyProperty PeekFormTemplateProperty;
		public static readonly DependencyProperty PeekFormTemplateSelectorProperty;
		public static readonly DependencyProperty AllowPeekFormProperty;
		/// <summary>
		/// Attached-style accessors, typed to accordion items, for the peek form template, selector
		/// and allow flag.
		/// </summary>
		public static DataTemplate GetPeekFormTemplate(AccordionItem d) { return (DataTemplate)d.GetValue(PeekFormTemplateProperty); }
		public static void SetPeekFormTemplate(AccordionItem d, DataTemplate value) { d.SetValue(PeekFormTemplateProperty, value); }

		public static DataTemplateSelector GetPeekFormTemplateSelector(AccordionItem d) { return (DataTemplateSelector)d.GetValue(PeekFormTemplateSelectorProperty); }
		public static void SetPeekFormTemplateSelector(AccordionItem d, DataTemplateSelector value) { d.SetValue(PeekFormTemplateSelectorProperty, value); }

		public static bool GetAllowPeekForm(AccordionItem d) { return (bool)d.GetValue(AllowPeekFormProperty); }
		public static void SetAllowPeekForm(AccordionItem d, bool value) { d.SetValue(AllowPeekFormProperty, value); }
		#endregion

		/// <summary>
		/// Null whenever there is no current view.
		/// </summary>
		AccordionControl GetAccordion() { return View.Return(x => x.Accordion, () => null); }
		/// <summary>
		/// Looked up on every access rather than cached, so it always reflects the view currently
		/// attached to this item.
		/// </summary>
		AccordionView View { get { return AccordionView.GetCurrentView(this); } }
		/// <summary>
		/// Without a view, the new predicate is not applied at this point.
		/// </summary>
		void OnFilterPredicateChanged() {
			if (View != null) this.UpdateFilter(FilterPredicate);
		}
		/// <summary>
		/// In unbound mode, or with no accordion, the container itself is matched against the
		/// selected root item's tree; otherwise its data item is. Filtering is allowed with no
		/// accordion, in plain accordion view mode, or when the item lies under the selected root
		/// item.
		/// </summary>
		internal bool AllowFiltering() {
			var accordion = GetAccordion();
			var item = accordion.Return(x => x.IsUnboundMode(), () => true) ? this : this.GetItemFromContainer();
			return accordion == null || accordion.ActualViewMode == AccordionViewMode.Accordion
				|| accordion.SelectedRootItemTreeContainsItem(item);
		}
		void RaiseItemChangedProcessingForNavigation() {
			var accordion = GetAccordion();
			if(accordion != null && accordion.IsNavigationPaneSelectMode()) RaiseItemChangedProcessing();
		}
		/// <summary>
		/// Passes forceIfUnboundItem so that unbound items are processed even when they are not
		/// filtered.
		/// </summary>
		void OnViewModeChanged() {
			if(GetAccordion().Return(x => x.IsUnboundMode(), () => false)) RaiseItemChangedProcessing(false, true);
		}
		/// <summary>
		/// The item qualifies when its actual show-in-collapsed setting is on and, with an
		/// accordion, it is filtered as an unbound item or forceIfUnboundItem is set. force
		/// bypasses that test. Processing runs only while the accordion is not expanded and the
		/// header part exists, that is, after the template is applied.
		/// </summary>
		void RaiseItemChangedProcessing(bool force = false, bool forceIfUnboundItem = false) {
			var accordion = GetAccordion();
			var showInCollapsedMode = this.GetActualShowInCollapsedMode(accordion) && accordion.Return(x => x.IsUnboundItemFiltered(this) || forceIfUnboundItem, () => true);
			if((showInCollapsedMode || force) && !IsAccordionExpanded && headerContainer != null)
				accordion.ItemChangedProcessing(this, false);
		}

		#region PropertyGrid
		/// <summary>
		/// Reports whether either a peek form template or a template selector is present on this
		/// item.
		/// </summary>
		internal bool HasPeekFormTemplate {
			get {
				return GetPeekFormTemplate(this).ReturnSuccess() || GetPeekFormTemplateSelector(this).ReturnSuccess();
			}
		}
		/// <summary>
		/// An explicit template wins. Otherwise the selector, if any, picks one using the item's
		/// DataContext and the item itself, and the result is null when neither is set.
		/// </summary>
		internal DataTemplate GetActualPeekFormTemplate() {
			return GetPeekFormTemplate(this) ?? GetPeekFormTemplateSelector(this).With(x => x.SelectTemplate(DataContext, this));
		}
		#endregion

		#endregion Internal
	}
	#endregion AccordionItem
}
