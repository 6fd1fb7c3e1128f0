/*
 * Exposes five bindable commands for a resource tree control: create resource, create group,
 * delete, rename and show search panel. The constructor fills each command property with a
 * delegate command wired to a public action and its can-execute check. Every check first requires
 * an owner whose scheduler and tree view are both set, then consults the owner's permission flags.
 * The create actions build a data object, letting owner events supply or initialize it, then pass
 * it to the tree manager and grouped tree behavior, focus the new node and open its editor.
 * Opening the editor and focusing the search box are queued on the dispatcher at background
 * priority, so they run after pending higher-priority work such as layout.
 */
using System;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Input;
using DevExpress.Mvvm;
using DevExpress.Garsator.Grid;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Scheduling.Internal;

namespace DevExpress.Garsator.Scheduling {
	public class ResourceTreeCommands : SchedulerFreezableComponent {

		public static readonly DependencyProperty CreateResourceCommandProperty;
		public static readonly DependencyProperty CreateGroupCommandProperty;
		public static readonly DependencyProperty DeleteCommandProperty;
		public static readonly DependencyProperty RenameCommandProperty;
		public static readonly DependencyProperty ShowSearchPanelCommandProperty;

		[System.ComponentModel.Description("Gets or sets a command used to create a new resource item in the Resource Tree.")]
		public ICommand CreateResourceCommand {
			get { return (ICommand)GetValue(CreateResourceCommandProperty); }
			set { SetValue(CreateResourceCommandProperty, value); }
		}
		[System.ComponentModel.Description("Gets or sets a command used to create a new resource group in the Resource Tree.")]
		public ICommand CreateGroupCommand {
			get { return (ICommand)GetValue(CreateGroupCommandProperty); }
			set { SetValue(CreateGroupCommandProperty, value); }
		}
		[System.ComponentModel.Description("Gets or sets a command used to delete a group or resource in the Resource Tree.")]
		public ICommand DeleteCommand {
			get { return (ICommand)GetValue(DeleteCommandProperty); }
			set { SetValue(DeleteCommandProperty, value); }
		}
		[System.ComponentModel.Description("Gets or sets a command used to rename a group or resource in the Resource Tree.")]
		public ICommand RenameCommand {
			get { return (ICommand)GetValue(RenameCommandProperty); }
			set { SetValue(RenameCommandProperty, value); }
		}
		[System.ComponentModel.Description("Gets or sets a command used to show the search panel in the Resource Tree.")]
		public ICommand ShowSearchPanelCommand {
			get { return (ICommand)GetValue(ShowSearchPanelCommandProperty); }
			set { SetValue(ShowSearchPanelCommandProperty, value); }
		}



		/// <summary>
		/// Each property is registered with a null default. The instance constructor then supplies
		/// the real command objects.
		/// </summary>
		static ResourceTreeCommands() {
			var dProps = DependencyPropertyRegistrator<ResourceTreeCommands>.New();
			dProps.Register(d => d.CreateResourceCommand, out CreateResourceCommandProperty, null);
			dProps.Register(d => d.CreateGroupCommand, out CreateGroupCommandProperty, null);
			dProps.Register(d => d.DeleteCommand, out DeleteCommandProperty, null);
			dProps.Register(d => d.RenameCommand, out RenameCommandProperty, null);
			dProps.Register(d => d.ShowSearchPanelCommand, out ShowSearchPanelCommandProperty, null);
		}
		/// <summary>
		/// SetCurrentValue changes the effective value without replacing its value source, so a
		/// binding or style setter on these properties stays in effect.
		/// </summary>
		public ResourceTreeCommands() {
			SetCurrentValue(CreateResourceCommandProperty, new DelegateCommand(CreateResource, CanCreateResource));
			SetCurrentValue(CreateGroupCommandProperty, new DelegateCommand(CreateGroup, CanCreateGroup));
			SetCurrentValue(DeleteCommandProperty, new DelegateCommand(Delete, CanDelete));
			SetCurrentValue(RenameCommandProperty, new DelegateCommand(Rename, CanRename));
			SetCurrentValue(ShowSearchPanelCommandProperty, new DelegateCommand(ShowSearchPanel, CanShowSearchPanel));
		}

		protected new ResourceTreeControl Owner { get { return (ResourceTreeControl)base.Owner; } }
		SchedulerControl Scheduler { get { return Owner == null ? null : Owner.Scheduler; } }
		TreeListView TreeView { get { return Owner == null ? null : Owner.TreeView; } }
		/// <summary>
		/// Unlike Scheduler and TreeView, these two dereference Owner without a null check, so they
		/// are only reached after IsInitialized has passed.
		/// </summary>
		GroupedTreeBehavior TreeBehavior { get { return Owner.GroupedTreeBehavior; } }
		TreeManager TreeManager { get { return TreeBehavior.Manager; } }
		bool IsInitialized { get { return Scheduler != null && TreeView != null; } }

		/// <summary>
		/// The target group is the focused node if it is a group, otherwise the focused node's
		/// parent if that is a group, otherwise none. For example, with a resource focused inside
		/// group G, the new resource gets G's Id. With nothing focused, it gets Owner.RootValue.
		/// </summary>
		public void CreateResource() {
			TreeGroup group = null;
			if(TreeView.FocusedNode != null)
				group = TreeView.FocusedNode as TreeGroup ?? TreeView.FocusedNode.ParentNode as TreeGroup;
			ResourceItem resourceItem = CreateResourceItem(group == null ? Owner.RootValue : group.Id);
			var treeItem = (TreeItem)TreeManager.CreateTreeItem(resourceItem);
			TreeBehavior.AddTreeItem(group, treeItem);
			ShowEditor(treeItem);
		}
		public bool CanCreateResource() {
			return IsInitialized && Owner.AllowResourceCreate;
		}
		public void CreateGroup() {
			// The new group is placed under the focused node's parent, so it becomes a sibling of
			// the focused node even when that node is itself a group.
			TreeGroup group = TreeView.FocusedNode == null ? null : (TreeGroup)TreeView.FocusedNode.ParentNode;
			// Without a groups source or a parent field name, group nesting has nowhere to be
			// stored, so the group is added at the top level.
			if (Owner.GroupsSource == null || string.IsNullOrEmpty(Owner.GroupParentFieldName))
				group = null;
			var treeGroup = CreateGroupNode();
			TreeBehavior.AddTreeGroup(group, treeGroup);
			ShowEditor(treeGroup);
		}
		public bool CanCreateGroup() {
			return IsInitialized && Owner.AllowGroupCreate;
		}
		public void Rename() {
			ShowEditor(TreeView.FocusedNode);
		}
		public bool CanRename() {
			return IsInitialized && TreeView.AllowEditing && TreeView.FocusedNode != null;
		}
		/// <summary>
		/// If the focused node is neither a TreeItem nor a TreeGroup, nothing happens, matching
		/// CanDelete returning false for that case.
		/// </summary>
		public void Delete() {
			if(TreeView.FocusedNode is TreeItem)
				TreeBehavior.RemoveTreeItem((TreeItem)TreeView.FocusedNode);
			else if(TreeView.FocusedNode is TreeGroup)
				TreeBehavior.RemoveTreeGroup((TreeGroup)TreeView.FocusedNode);
		}
		public bool CanDelete() {
			if(!IsInitialized)
				return false;
			if(TreeView.FocusedNode is TreeItem)
				return Owner.AllowResourceDelete;
			return (TreeView.FocusedNode is TreeGroup) && Owner.AllowGroupDelete;
		}
		public void ShowSearchPanel() {
			// If the panel is already visible, it is only focused. Otherwise the tree view's own
			// command shows it first.
			if(TreeView.ActualShowSearchPanel) {
				FocusSearchPanel();
				return;
			}
			TreeView.Commands.ShowSearchPanel.Execute(null);
			FocusSearchPanel();
		}
		public bool CanShowSearchPanel() {
			return IsInitialized && TreeView.ShowSearchPanelMode != ShowSearchPanelMode.Never && TreeView.Commands.ShowSearchPanel.CanExecute(null);
		}
		/// <summary>
		/// For an unbound collection the item is created with no source object. For a bound one, a
		/// handler may supply the source object, and the collection creates one only if none is
		/// given.
		/// </summary>
		ResourceItem CreateResourceItem(object groupId) {
			ResourceItemCollection resources = Owner.Scheduler.ResourceItems;
			ResourceItem resourceItem;
			if(!resources.IsBound)
				resourceItem = resources.CreateItem(null);
			else {
				var args = new CreateResourceSourceObjectEventArgs();
				Owner.RaiseCreateResourceSourceObject(args);
				object sourceObject = args.SourceObject ?? resources.CreateSourceObject();
				resourceItem = resources.CreateItem(sourceObject);
			}
			resourceItem.Caption = Owner.NewResourceText;
			resourceItem.Visible = true;
			// Caption and Visible are set before this event, so handlers can override them. Group
			// is assigned after it, so any group a handler sets is overwritten.
			Owner.RaiseInitNewResource(new ResourceItemEventArgs(resourceItem));
			resourceItem.Group = groupId;
			return resourceItem;
		}
		TreeGroup CreateGroupNode() {
			TreeGroup treeGroup;
			if (Owner.GroupsSource == null) {
				treeGroup = (TreeGroup)TreeManager.CreateTreeGroup(null, Owner.NewGroupText);
			} else {
				var args = new CreateGroupSourceObjectEventArgs();
				Owner.RaiseCreateGroupSourceObject(args);
				object sourceObject = args.SourceObject ?? TreeManager.CreateTreeGroupSourceObject();
				treeGroup = (TreeGroup)TreeManager.CreateTreeGroup(sourceObject, null);
				// The default caption is applied only when the source object produced no caption.
				if (treeGroup.Caption == null)
					treeGroup.Caption = Owner.NewGroupText;
			}
			return treeGroup;
		}
		/// <summary>
		/// The node is focused at once, but the editor opens later at background priority.
		/// </summary>
		void ShowEditor(TreeListNode node) {
			TreeView.FocusedNode = node;
			Dispatcher.BeginInvoke(new Action(() => {
				TreeView.ShowEditor(true);
			}), System.Windows.Threading.DispatcherPriority.Background);
		}
		void FocusSearchPanel() {
			Dispatcher.BeginInvoke(new Action(() => {
				if (TreeView.SearchControl != null)
					TreeView.SearchControl.Focus();
			}), System.Windows.Threading.DispatcherPriority.Background);
		}
	}
}
