/*
 * Hosts a templated tree list that shows the scheduler's resource items, optionally nested under
 * groups taken from a separate source, and adds caption editing and a row context menu to it. The
 * data link is a GroupedTreeBehavior attached to the tree view. Changing the scheduler, the groups
 * source, a field name or the root value removes that behavior and attaches a newly built one.
 * Applying a template does the same after it finds the template parts. Captions reach the grid
 * through an unbound column handler, and right-clicks on the root element decide, by hit test,
 * whether the row menu may open.
 */
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Mvvm.UI;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Bars;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Grid;
using DevExpress.Garsator.Grid.TreeList;
using DevExpress.Garsator.Scheduling.Internal;
using DevExpress.Garsator.Localization;
using DevExpress.Mvvm.Native;

namespace DevExpress.Garsator.Scheduling {
	[DXToolboxBrowsable, DevExpress.Utils.ToolboxTabName("DX.20.1: Scheduling")]
	public class ResourceTreeControl : SchedulerControlBase {
		/// <summary>
		/// Registered as an inheritable attached property, and the constructor sets it on the
		/// control itself. Elements inside the template can therefore read it to find their owning
		/// control.
		/// </summary>
		public static readonly DependencyProperty ResourceTreeProperty;
		public static ResourceTreeControl GetResourceTree(DependencyObject obj) {
			return (ResourceTreeControl)obj.GetValue(ResourceTreeProperty);
		}
		public static void SetResourceTree(DependencyObject obj, ResourceTreeControl value) {
			obj.SetValue(ResourceTreeProperty, value);
		}


		/// <summary>
		/// Both read-only properties are assigned only in OnApplyTemplate, from the PART_TreeList
		/// template child and its View. They are null until a template with that part is applied.
		/// </summary>
		public static readonly DependencyProperty TreeListProperty; private static readonly DependencyPropertyKey TreeListPropertyKey;
		public static readonly DependencyProperty TreeViewProperty; private static readonly DependencyPropertyKey TreeViewPropertyKey;

		/// <summary>
		/// Changing it rebuilds the tree. While it is null, InitTreeList does nothing and no
		/// grouping behavior exists.
		/// </summary>
		public static readonly DependencyProperty SchedulerProperty;
		[Description("Gets or sets the SchedulerControl to which the current control is bound.")]
		[Category("Scheduler")]
		public SchedulerControl Scheduler {
			get { return (SchedulerControl)GetValue(SchedulerProperty); }
			set { SetValue(SchedulerProperty, value); }
		}


		/// <summary>
		/// Changes and coercion go through SchedulerComponentHelper, and the constructor
		/// initializes the value through the same helper.
		/// </summary>
		public static readonly DependencyProperty CommandsProperty;
		[Description("Provides access to the set of available resource tree commands.")]
		public ResourceTreeCommands Commands {
			get { return (ResourceTreeCommands)GetValue(CommandsProperty); }
			set { SetValue(CommandsProperty, value); }
		}


		/// <summary>
		/// Besides feeding the behavior, this decides what the caption column edits for a group
		/// row. With a source, it edits group.Caption. Without one, it edits group.Id.
		/// </summary>
		public static readonly DependencyProperty GroupsSourceProperty;
		[Description("Gets or sets the data source for resource groups. This is a dependency property.")]
		[Category("Data")]
		public IEnumerable GroupsSource {
			get { return (IEnumerable)GetValue(GroupsSourceProperty); }
			set { SetValue(GroupsSourceProperty, value); }
		}

		public static readonly DependencyProperty GroupKeyFieldNameProperty;
		[Description("Gets or sets the name of the groups source field that contains unique values. This is a dependency property.")]
		[Category("Data")]
		public string GroupKeyFieldName {
			get { return (string)GetValue(GroupKeyFieldNameProperty); }
			set { SetValue(GroupKeyFieldNameProperty, value); }
		}

		public static readonly DependencyProperty GroupParentFieldNameProperty;
		[Description("Gets or sets the name of the source field that contains parent group values. This is a dependency property")]
		[Category("Data")]
		public string GroupParentFieldName {
			get { return (string)GetValue(GroupParentFieldNameProperty); }
			set { SetValue(GroupParentFieldNameProperty, value); }
		}

		public static readonly DependencyProperty GroupCaptionFieldNameProperty;
		[Description("Gets or sets the name of the source field that contains group captions. This is a dependency property.")]
		[Category("Data")]
		public string GroupCaptionFieldName {
			get { return (string)GetValue(GroupCaptionFieldNameProperty); }
			set { SetValue(GroupCaptionFieldNameProperty, value); }
		}

		public static readonly DependencyProperty GroupCheckBoxFieldNameProperty;
		[Description("Gets or sets the name of the groups source field to which check boxes embedded into rows are bound. This is a dependency property.")]
		[Category("Data")]
		public string GroupCheckBoxFieldName {
			get { return (string)GetValue(GroupCheckBoxFieldNameProperty); }
			set { SetValue(GroupCheckBoxFieldNameProperty, value); }
		}

		/// <summary>
		/// The item field names default to "Group", "Visible" and "Caption" in the static
		/// constructor. Changing any of them rebuilds the tree.
		/// </summary>
		public static readonly DependencyProperty ItemGroupFieldNameProperty;
		[Description("")]
		[Category("Data")]
		public string ItemGroupFieldName {
			get { return (string)GetValue(ItemGroupFieldNameProperty); }
			set { SetValue(ItemGroupFieldNameProperty, value); }
		}

		public static readonly DependencyProperty ItemCheckBoxFieldNameProperty;
		[Description("")]
		[Category("Data")]
		public string ItemCheckBoxFieldName {
			get { return (string)GetValue(ItemCheckBoxFieldNameProperty); }
			set { SetValue(ItemCheckBoxFieldNameProperty, value); }
		}

		public static readonly DependencyProperty ItemCaptionFieldNameProperty;
		[Description("")]
		[Category("Data")]
		public string ItemCaptionFieldName {
			get { return (string)GetValue(ItemCaptionFieldNameProperty); }
			set { SetValue(ItemCaptionFieldNameProperty, value); }
		}

		/// <summary>
		/// Copied to TreeView.RootValue each time the tree is built.
		/// </summary>
		public static readonly DependencyProperty RootValueProperty;
		[Browsable(false)]
		public object RootValue {
			get { return GetValue(RootValueProperty); }
			set { SetValue(RootValueProperty, value); }
		}

		/// <summary>
		/// The Allow* options default to true. They are registered without change callbacks, so
		/// this class only stores them.
		/// </summary>
		public static readonly DependencyProperty AllowEditingProperty;
		[Description("Gets or sets whether to allow end-users to rename groups and resources. This is a dependency property.")]
		[Category("Options")]
		public bool AllowEditing {
			get { return (bool)GetValue(AllowEditingProperty); }
			set { SetValue(AllowEditingProperty, value); }
		}

		public static readonly DependencyProperty AllowDragDropProperty;
		[Description("Gets or sets whether to allow end-users to drag and drop groups and resources to rearrange them. This is a dependency property.")]
		[Category("Options")]
		public bool AllowDragDrop {
			get { return (bool)GetValue(AllowDragDropProperty); }
			set { SetValue(AllowDragDropProperty, value); }
		}

		public static readonly DependencyProperty AllowResourceCreateProperty;
		[Description("Gets or sets whether to allow end-users to create resources. This is a dependency property.")]
		[Category("Options")]
		public bool AllowResourceCreate {
			get { return (bool)GetValue(AllowResourceCreateProperty); }
			set { SetValue(AllowResourceCreateProperty, value); }
		}

		public static readonly DependencyProperty AllowResourceDeleteProperty;
		[Description("Gets or sets whether to allow end-users to remove resources. This is a dependency property.")]
		[Category("Options")]
		public bool AllowResourceDelete {
			get { return (bool)GetValue(AllowResourceDeleteProperty); }
			set { SetValue(AllowResourceDeleteProperty, value); }
		}

		public static readonly DependencyProperty AllowGroupCreateProperty;
		[Description("Gets or sets whether to allow end-users to create resource groups. This is a dependency property.")]
		[Category("Options")]
		public bool AllowGroupCreate {
			get { return (bool)GetValue(AllowGroupCreateProperty); }
			set { SetValue(AllowGroupCreateProperty, value); }
		}

		public static readonly DependencyProperty AllowGroupDeleteProperty;
		[Description("Gets or sets whether to allow end-users to remove resource groups. This is a dependency property.")]
		[Category("Options")]
		public bool AllowGroupDelete {
			get { return (bool)GetValue(AllowGroupDeleteProperty); }
			set { SetValue(AllowGroupDeleteProperty, value); }
		}

		public static readonly DependencyProperty ShowBorderProperty;
		[Description("Gets or sets whether to show the ResourceTreeControl border. This is a dependency property.")]
		[Category("Options")]
		public bool ShowBorder {
			get { return (bool)GetValue(ShowBorderProperty); }
			set { SetValue(ShowBorderProperty, value); }
		}

		/// <summary>
		/// Read only when the grouping behavior is built, and registered without a callback. A
		/// later change takes effect at the next rebuild, for example through RefreshData.
		/// </summary>
		public static readonly DependencyProperty AutoExpandAllNodesProperty;
		[Description("Gets or sets whether all resource groups are automatically expanded when the Resource Tree is being loaded.")]
		[Category("Options")]
		public bool AutoExpandAllNodes {
			get { return (bool)GetValue(AutoExpandAllNodesProperty); }
			set { SetValue(AutoExpandAllNodesProperty, value); }
		}

		public static readonly DependencyProperty ShowSearchPanelModeProperty;
		[Description("Gets or sets whether to display the search panel. This is a dependency property.")]
		public ShowSearchPanelMode ShowSearchPanelMode {
			get { return (ShowSearchPanelMode)GetValue(ShowSearchPanelModeProperty); }
			set { SetValue(ShowSearchPanelModeProperty, value); }
		}

		public static readonly DependencyProperty RowContextMenuProperty;
		[Description("Gets or sets the row context menu. This is a dependency property.")]
		public BarPopupBase RowContextMenu {
			get { return (BarPopupBase)GetValue(RowContextMenuProperty); }
			set { SetValue(RowContextMenuProperty, value); }
		}
		/// <summary>
		/// Exposes the actions of a behavior attached to this control itself. Each assigned row
		/// menu gets its own behavior whose Actions are bound to this collection.
		/// </summary>
		public ObservableCollection<IControllerAction> RowContextMenuActions { get { return rowContextMenuControllerBehavior.Actions; } }
		/// <summary>
		/// Propagated mode lets the actions on this control's behavior propagate, unlike the
		/// CancelBubble mode used by the per-menu behaviors.
		/// </summary>
		readonly ControllerBehavior rowContextMenuControllerBehavior = new ControllerBehavior() { ExecutionMode = ActionExecutionMode.Propagated };

#region CustomResourceCell
		public static readonly DependencyProperty GroupCellTemplateProperty;
		[Browsable(false)]
		public DataTemplate GroupCellTemplate {
			get { return (DataTemplate)GetValue(GroupCellTemplateProperty); }
			set { SetValue(GroupCellTemplateProperty, value); }
		}

		public static readonly DependencyProperty ResourceCellTemplateProperty;
		[Browsable(false)]
		public DataTemplate ResourceCellTemplate {
			get { return (DataTemplate)GetValue(ResourceCellTemplateProperty); }
			set { SetValue(ResourceCellTemplateProperty, value); }
		}

		/// <summary>
		/// Null when neither cell template is set. Otherwise it is a new selector built from the
		/// current pair of templates.
		/// </summary>
		public static readonly DependencyProperty ActualCellTemplateSelectorProperty;
		static readonly DependencyPropertyKey ActualCellTemplateSelectorPropertyKey;
		public DataTemplateSelector ActualCellTemplateSelector {
			get { return (DataTemplateSelector)GetValue(ActualCellTemplateSelectorProperty); }
			private set { SetValue(ActualCellTemplateSelectorPropertyKey, value); }
		}

		/// <summary>
		/// Chooses a cell template by row type. Rows holding a ResourceItem use the resource
		/// template, and all other rows use the group template. A missing template falls back to a
		/// shared default. For example, with only GroupCellTemplate set, group rows use it and
		/// resource rows get the default text editor.
		/// </summary>
		class CellContentTemplateSelector : DataTemplateSelector {
			/// <summary>
			/// Shared across all instances and selectors, and built lazily on first use.
			/// </summary>
			static DataTemplate defaultCellTemplate;

			/// <summary>
			/// The default template is a single TextEdit named PART_Editor.
			/// </summary>
			static DataTemplate GetDefaultCellTemplate() {
				if(defaultCellTemplate != null)
					return defaultCellTemplate;

				var factoryElement = new FrameworkElementFactory(typeof(DevExpress.Garsator.Editors.TextEdit));
				factoryElement.Name = "PART_Editor";

				defaultCellTemplate = new DataTemplate() {
					VisualTree = factoryElement
				};
				return defaultCellTemplate;
			}

			public CellContentTemplateSelector(DataTemplate groupCellTemplate, DataTemplate resourceCellTemplate) {
				this.groupCellTemplate = groupCellTemplate;
				this.resourceCellTemplate = resourceCellTemplate;
			}

			/// <summary>
			/// Expects the item to be a GridCellData, and the cast throws for anything else. The
			/// row type is read from cellData.RowData.Row.
			/// </summary>
			public override DataTemplate SelectTemplate(object item, DependencyObject container) {
				GridCellData cellData = (GridCellData)item;
				if(cellData.RowData.Row is ResourceItem)
					return resourceCellTemplate ?? GetDefaultCellTemplate();
				return groupCellTemplate ?? GetDefaultCellTemplate();
			}

			DataTemplate groupCellTemplate;
			DataTemplate resourceCellTemplate;
		}
		/// <summary>
		/// Called whenever either cell template changes. Clearing both templates resets the
		/// selector to null rather than keeping one that only returns defaults.
		/// </summary>
		void UpdateActualCellTemplateSelector() {
			if(GroupCellTemplate == null && ResourceCellTemplate == null) {
				ActualCellTemplateSelector = null;
				return;
			}
			ActualCellTemplateSelector = new CellContentTemplateSelector(GroupCellTemplate, ResourceCellTemplate);
		}
		#endregion

		public static readonly DependencyProperty NewResourceTextProperty;
		[Description("Gets or sets the name that is initially assigned to a newly created resource. This is a dependency property.")]
		public string NewResourceText {
			get { return (string)GetValue(NewResourceTextProperty); }
			set { SetValue(NewResourceTextProperty, value); }
		}

		public static readonly DependencyProperty NewGroupTextProperty;
		[Description("Gets or sets the name that is initially assigned to a newly created resource group. This is a dependency property.")]
		public string NewGroupText {
			get { return (string)GetValue(NewGroupTextProperty); }
			set { SetValue(NewGroupTextProperty, value); }
		}

		public static readonly DependencyProperty TreeListControlStyleProperty;
		[Description("Gets or sets a TreeListControl style that is applied to the Resource Tree. This is a dependency property.")]
		public Style TreeListControlStyle {
			get { return (Style)GetValue(TreeListControlStyleProperty); }
			set { SetValue(TreeListControlStyleProperty, value); }
		}

		public static readonly DependencyProperty TreeListViewStyleProperty;
		[Description("Gets or sets a TreeListView style that is applied to the Resource Tree. This is a dependency property.")]
		public Style TreeListViewStyle {
			get { return (Style)GetValue(TreeListViewStyleProperty); }
			set { SetValue(TreeListViewStyleProperty, value); }
		}

		/// <summary>
		/// All four routed events bubble. Handlers on ancestors of the control therefore receive
		/// them as well.
		/// </summary>
		public static readonly RoutedEvent CreateResourceSourceObjectEvent = EventManager.RegisterRoutedEvent("CreateResourceSourceObject", RoutingStrategy.Bubble, typeof(CreateResourceSourceObjectEventHandler), typeof(ResourceTreeControl));
		[Category("Events")]
		public event CreateResourceSourceObjectEventHandler CreateResourceSourceObject {
			add { AddHandler(CreateResourceSourceObjectEvent, value); }
			remove { RemoveHandler(CreateResourceSourceObjectEvent, value); }
		}

		public static readonly RoutedEvent CreateGroupSourceObjectEvent = EventManager.RegisterRoutedEvent("CreateGroupSourceObject", RoutingStrategy.Bubble, typeof(CreateGroupSourceObjectEventHandler), typeof(ResourceTreeControl));
		[Category("Events")]
		public event CreateGroupSourceObjectEventHandler CreateGroupSourceObject {
			add { AddHandler(CreateGroupSourceObjectEvent, value); }
			remove { RemoveHandler(CreateGroupSourceObjectEvent, value); }
		}

		public static readonly RoutedEvent InitNewResourceEvent = EventManager.RegisterRoutedEvent("InitNewResource", RoutingStrategy.Bubble, typeof(ResourceItemEventHandler), typeof(ResourceTreeControl));
		[Category("Events")]
		public event ResourceItemEventHandler InitNewResource {
			add { AddHandler(InitNewResourceEvent, value); }
			remove { RemoveHandler(InitNewResourceEvent, value); }
		}

		public static readonly RoutedEvent RowContextMenuShowingEvent = EventManager.RegisterRoutedEvent("RowContextMenuShowing", RoutingStrategy.Bubble, typeof(ResourceTreeRowContextMenuShowingEventHandler), typeof(ResourceTreeControl));
		[Category("Events")]
		public event ResourceTreeRowContextMenuShowingEventHandler RowContextMenuShowing {
			add { AddHandler(RowContextMenuShowingEvent, value); }
			remove { RemoveHandler(RowContextMenuShowingEvent, value); }
		}

		/// <summary>
		/// PART_TreeList and PART_Root are looked up in the template. PART_CaptionUnboundColumn is
		/// compared with a column's FieldName to pick out the caption column.
		/// </summary>
		internal const string PART_TreeList = "PART_TreeList";
		internal const string PART_CaptionUnboundColumn = "PART_CaptionUnboundColumn";
		internal const string PART_Root = "PART_Root";

		/// <summary>
		/// Registers every dependency property. Scheduler, GroupsSource, the group and item field
		/// names and RootValue call InvalidateTreeList on change. The two cell templates refresh
		/// the selector, RowContextMenu rewires the menu, and Commands goes through
		/// SchedulerComponentHelper. The others only store values.
		/// </summary>
		static ResourceTreeControl() {
			DependencyPropertyRegistrator<ResourceTreeControl>.New()
				.OverrideDefaultStyleKey()
				.OverrideMetadata(BarNameScope.IsScopeOwnerProperty, true)
				.RegisterAttached<DependencyObject, ResourceTreeControl>(x => GetResourceTree(x), out ResourceTreeProperty, null, null, FrameworkPropertyMetadataOptions.Inherits)
				.RegisterReadOnly(x => x.TreeList, out TreeListPropertyKey, out TreeListProperty, null)
				.RegisterReadOnly(x => x.TreeView, out TreeViewPropertyKey, out TreeViewProperty, null)
				.Register(x => x.Scheduler, out SchedulerProperty, null,
					(x) => { x.InvalidateTreeList(); })
				.Register(x => x.Commands, out CommandsProperty, null, (x, oldValue, newValue) => SchedulerComponentHelper.OnPropertyChanged(x, oldValue, newValue), (x, value) => SchedulerComponentHelper.CoerceProperty(x, value, false))
				.Register(x => x.GroupsSource, out GroupsSourceProperty, null,
					(x) => { x.InvalidateTreeList(); })
				.Register(x => x.GroupKeyFieldName, out GroupKeyFieldNameProperty, null,
					(x) => { x.InvalidateTreeList(); })
				.Register(x => x.GroupParentFieldName, out GroupParentFieldNameProperty, null,
					(x) => { x.InvalidateTreeList(); })
				.Register(x => x.GroupCaptionFieldName, out GroupCaptionFieldNameProperty, null,
					(x) => { x.InvalidateTreeList(); })
				.Register(x => x.GroupCheckBoxFieldName, out GroupCheckBoxFieldNameProperty, null,
					(x) => { x.InvalidateTreeList(); })
				.Register(x => x.ItemGroupFieldName, out ItemGroupFieldNameProperty, "Group",
					(x) => { x.InvalidateTreeList(); })
				.Register(x => x.ItemCheckBoxFieldName, out ItemCheckBoxFieldNameProperty, "Visible",
					(x) => { x.InvalidateTreeList(); })
				.Register(x => x.ItemCaptionFieldName, out ItemCaptionFieldNameProperty, "Caption",
					(x) => { x.InvalidateTreeList(); })
				.Register(x => x.RootValue, out RootValueProperty, null,
					(x) => { x.InvalidateTreeList(); })
				.Register(x => x.AllowEditing, out AllowEditingProperty, true)
				.Register(x => x.AllowDragDrop, out AllowDragDropProperty, true)
				.Register(x => x.AllowResourceCreate, out AllowResourceCreateProperty, true)
				.Register(x => x.AllowResourceDelete, out AllowResourceDeleteProperty, true)
				.Register(x => x.AllowGroupCreate, out AllowGroupCreateProperty, true)
				.Register(x => x.AllowGroupDelete, out AllowGroupDeleteProperty, true)
				.Register(x => x.ShowBorder, out ShowBorderProperty, true)
				.Register(x => x.AutoExpandAllNodes, out AutoExpandAllNodesProperty, true)
				.Register(x => x.ShowSearchPanelMode, out ShowSearchPanelModeProperty, ShowSearchPanelMode.Default)
				.Register(x => x.RowContextMenu, out RowContextMenuProperty, (BarPopupBase)null, (x, oldValue, newValue) => x.OnRowContextMenuChanged(oldValue, newValue))
				.Register(x => x.GroupCellTemplate, out GroupCellTemplateProperty, null,
					(x) => { x.UpdateActualCellTemplateSelector(); })
				.Register(x => x.ResourceCellTemplate, out ResourceCellTemplateProperty, null,
					(x) => { x.UpdateActualCellTemplateSelector(); })
				.RegisterReadOnly(x => x.ActualCellTemplateSelector, out ActualCellTemplateSelectorPropertyKey, out ActualCellTemplateSelectorProperty, null)
				.Register(x => x.NewResourceText, out NewResourceTextProperty, null)
				.Register(x => x.NewGroupText, out NewGroupTextProperty, null)
				.Register(x => x.TreeListControlStyle, out TreeListControlStyleProperty, null)
				.Register(x => x.TreeListViewStyle, out TreeListViewStyleProperty, null);
		}

		/// <summary>
		/// Setting the inherited attached property to itself makes descendants resolve this
		/// control. The row-menu controller behavior is attached here, so RowContextMenuActions
		/// works before any menu is assigned.
		/// </summary>
		public ResourceTreeControl() {
			SetResourceTree(this, this);
			SchedulerComponentHelper.InitProperty(this, CommandsProperty, Commands, false);
			rowContextMenuControllerBehavior.Attach(this);
		}

		public TreeListControl TreeList { get { return (TreeListControl)GetValue(TreeListProperty); } private set { SetValue(TreeListPropertyKey, value); } }
		public TreeListView TreeView { get { return (TreeListView)GetValue(TreeViewProperty); } private set { SetValue(TreeViewPropertyKey, value); } }
		internal GroupedTreeBehavior GroupedTreeBehavior { get; private set; }
		internal FrameworkElement Root { get; private set; }

		/// <summary>
		/// Rebuilds the grouping behavior from the current properties. The behavior then reads
		/// Scheduler.ResourceItems and GroupsSource again.
		/// </summary>
		public void RefreshData() {
			InvalidateTreeList();
		}

		/// <summary>
		/// Clears before reading the new parts so that handlers and the behavior leave the old
		/// template's elements. TreeView is derived from TreeList and stays null when the part is
		/// missing, which disables InitTreeList.
		/// </summary>
		public override void OnApplyTemplate() {
			ClearRoot();
			ClearTreeList();
			base.OnApplyTemplate();
			TreeList = (TreeListControl)GetTemplateChild(PART_TreeList);
			TreeView = TreeList == null ? null : TreeList.View;
			Root = (FrameworkElement)GetTemplateChild(PART_Root);
			InitRoot();
			InitTreeList();
		}

		protected internal virtual void RaiseCreateResourceSourceObject(CreateResourceSourceObjectEventArgs e) {
			RaiseEvent(e);
		}

		protected internal virtual void RaiseCreateGroupSourceObject(CreateGroupSourceObjectEventArgs e) {
			RaiseEvent(e);
		}

		protected internal virtual void RaiseInitNewResource(ResourceItemEventArgs e) {
			RaiseEvent(e);
		}

		protected internal virtual void RaiseRowContextMenuShowing(ResourceTreeRowContextMenuShowingEventArgs e) {
			RaiseEvent(e);
		}

		/// <summary>
		/// Clearing first keeps a single behavior and a single unbound-column subscription on the
		/// view across repeated rebuilds.
		/// </summary>
		void InvalidateTreeList() {
			ClearTreeList();
			InitTreeList();
		}

		/// <summary>
		/// Needs both a tree view and a scheduler. Without either, no behavior is created. Each
		/// call builds a new behavior and copies every data setting into it, with the scheduler's
		/// ResourceItems as the item source.
		/// </summary>
		void InitTreeList() {
			if(TreeView == null || Scheduler == null) return;
			TreeView.RootValue = RootValue;
			GroupedTreeBehavior = new GroupedTreeBehavior();
			GroupedTreeBehavior.AutoExpandAllNodes = AutoExpandAllNodes;
			GroupedTreeBehavior.GroupsSource = GroupsSource;
			GroupedTreeBehavior.GroupKeyFieldName = GroupKeyFieldName;
			GroupedTreeBehavior.GroupParentFieldName = GroupParentFieldName;
			GroupedTreeBehavior.GroupCheckBoxFieldName = GroupCheckBoxFieldName;
			GroupedTreeBehavior.GroupCaptionFieldName = GroupCaptionFieldName;
			GroupedTreeBehavior.ItemsSource = Scheduler.ResourceItems;
			GroupedTreeBehavior.ItemGroupFieldName = ItemGroupFieldName;
			GroupedTreeBehavior.ItemCheckBoxFieldName = ItemCheckBoxFieldName;
			GroupedTreeBehavior.ItemCaptionFieldName = ItemCaptionFieldName;
			Interaction.GetBehaviors(TreeView).Add(GroupedTreeBehavior);
			TreeView.CustomUnboundColumnData += OnCustomUnboundColumnData;
		}
		/// <summary>
		/// The unbound-column handler is detached even when no behavior exists, because removing a
		/// handler that was never added has no effect. GroupedTreeBehavior is set to null so that a
		/// second clear does nothing.
		/// </summary>
		void ClearTreeList() {
			if (TreeView == null)
				return;
			TreeView.CustomUnboundColumnData -= OnCustomUnboundColumnData;
			if (GroupedTreeBehavior == null)
				return;
			Interaction.GetBehaviors(TreeView).Remove(GroupedTreeBehavior);
			GroupedTreeBehavior = null;
		}

		/// <summary>
		/// Handles only the caption column. On a set, a group row stores the value as Caption when
		/// GroupsSource is set and as Id when it is not. For example, typing "A" on a group without
		/// a source sets group.Id to "A". A non-string value gives a null Caption through the as
		/// cast.
		/// </summary>
		void OnCustomUnboundColumnData(object sender, TreeListUnboundColumnDataEventArgs e) {
			if (e.Column.FieldName != PART_CaptionUnboundColumn)
				return;
			TreeGroup group = e.Node as TreeGroup;
			TreeItem item = e.Node as TreeItem;
			if (e.IsSetData) {
				if (group != null) {
					if (GroupsSource != null)
						group.Caption = e.Value as string;
					else
						group.Id = e.Value;
				} else if (item != null) {
					item.Caption = e.Value as string;
				}
			} else if (e.IsGetData) {
				if (group != null) {
					if (GroupsSource != null)
						e.Value = group.Caption;
					else
						e.Value = group.Id;
				} else if (item != null) {
					e.Value = item.Caption;
				}
			}
		}

		/// <summary>
		/// The old menu is fully unwired before the new one is wired. The assigned menu is added as
		/// a logical child of this control, gets its own controller behavior, and has its Opening
		/// event routed to RowContextMenuShowing.
		/// </summary>
		void OnRowContextMenuChanged(BarPopupBase oldValue, BarPopupBase newValue) {
			if (oldValue != null) {
				RemoveLogicalChildCore(oldValue);
				ClearMenuControllerBehavior(oldValue);
				oldValue.Opening -= OnRowContextMenuOpening;
			}
			if (newValue != null) {
				AddLogicalChildCore(newValue);
				SetMenuControllerBehavior(newValue);
				newValue.Opening += OnRowContextMenuOpening;
			}
		}

		/// <summary>
		/// Derived only so that ClearMenuControllerBehavior can find the behavior this class added
		/// by its type.
		/// </summary>
		class ContextMenuControllerBehavior : ControllerBehavior {
			public ContextMenuControllerBehavior() : base() { }
		}
		/// <summary>
		/// Binds the behavior's Actions to RowContextMenuActions, with this control as the source.
		/// The actions run on the menu's first Opening only (ExecuteOnce), and CancelBubble mode is
		/// set for this behavior.
		/// </summary>
		void SetMenuControllerBehavior(BarPopupBase menu) {
			var behavior = new ContextMenuControllerBehavior();
			BindingOperations.SetBinding(behavior, ControllerBehavior.ActionsProperty,
				new Binding(DevExpress.Mvvm.Native.ExpressionHelper.GetPropertyName(() => RowContextMenuActions)) { Source = this });
			behavior.Triggers.Add(new ActionTrigger() { EventName = "Opening", ExecuteOnce = true });
			behavior.ExecutionMode = ActionExecutionMode.CancelBubble;
			Interaction.GetBehaviors(menu).Add(behavior);
		}
		/// <summary>
		/// First() throws if the menu has no such behavior. OnRowContextMenuChanged keeps the
		/// pairing because it only clears menus it set up earlier. The binding is cleared after
		/// removal so the behavior stops tracking the collection.
		/// </summary>
		void ClearMenuControllerBehavior(BarPopupBase menu) {
			var behavior = Interaction.GetBehaviors(menu).OfType<ContextMenuControllerBehavior>().First();
			Interaction.GetBehaviors(menu).Remove(behavior);
			BindingOperations.ClearBinding(behavior, ControllerBehavior.ActionsProperty);
		}
		/// <summary>
		/// Lets RowContextMenuShowing handlers stop the menu. Their Cancel flag is copied back to
		/// the menu's Opening arguments.
		/// </summary>
		void OnRowContextMenuOpening(object sender, System.ComponentModel.CancelEventArgs e) {
			var args = new ResourceTreeRowContextMenuShowingEventArgs((BarPopupBase)sender);
			RaiseRowContextMenuShowing(args);
			e.Cancel = args.Cancel;
		}

		/// <summary>
		/// The preview handler runs before the tree handles the click. This lets the menu be chosen
		/// before it would open.
		/// </summary>
		void InitRoot() {
			if (Root != null)
				Root.PreviewMouseRightButtonDown += OnPreviewMouseRightButtonDown;
		}
		/// <summary>
		/// Also removes any context menu left on the old root, so it no longer shows after the
		/// template changes.
		/// </summary>
		void ClearRoot() {
			if (Root != null) {
				BarManager.SetDXContextMenu(Root, null);
				Root.PreviewMouseRightButtonDown -= OnPreviewMouseRightButtonDown;
			}
		}
		/// <summary>
		/// A click on a row shows the menu for that row. A click on the empty data area clears the
		/// focused node first, so the menu opens with no focused row. Any other hit, such as a
		/// header, removes the menu so it does not open.
		/// </summary>
		void OnPreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e) {
			var hitInfo = TreeView.CalcHitInfo(e.OriginalSource as DependencyObject);
			if (hitInfo.HitTest == TreeListViewHitTest.Row) {
				BarManager.SetDXContextMenu(Root, RowContextMenu);
			} else if (hitInfo.HitTest == TreeListViewHitTest.DataArea) {
				TreeView.FocusedNode = null;
				BarManager.SetDXContextMenu(Root, RowContextMenu);
			} else {
				BarManager.SetDXContextMenu(Root, null);
			}
		}
	}
}
