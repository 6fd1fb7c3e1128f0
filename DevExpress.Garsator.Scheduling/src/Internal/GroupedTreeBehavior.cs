/*
 * Keeps a TreeListView's node list in step with a tree that TreeManager builds from an item source
 * and an optional group source, and runs tri-state check boxes and drag-and-drop rules over it.
 * Any change to a source or field-name property calls Invalidate, which unbinds at once and
 * rebinds later on the dispatcher, so several changes in a row lead to a single rebuild. Bind asks
 * the manager for the tree, copies its root nodes into the view, computes check and expand states,
 * and then subscribes to view events; UnBind undoes this. Root-level adds and removes are mirrored
 * both ways between Manager.Tree and View.Nodes, and boolean flags stop each side from echoing the
 * other's change back. Check changes spread down to children and up to parents, and two counters
 * keep the two directions from feeding each other.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using DevExpress.Data.TreeList;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Grid;
using DevExpress.Garsator.Grid.Native;
using DevExpress.Garsator.Grid.TreeList;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Mvvm.UI.Native;

namespace DevExpress.Garsator.Scheduling.Internal {
	public class GroupedTreeBehavior : Behavior<TreeListView> {
		public static readonly System.Windows.DependencyProperty GroupsSourceProperty;
		public static readonly System.Windows.DependencyProperty GroupKeyFieldNameProperty;
		public static readonly System.Windows.DependencyProperty GroupParentFieldNameProperty;
		public static readonly System.Windows.DependencyProperty GroupCheckBoxFieldNameProperty;
		public static readonly System.Windows.DependencyProperty GroupCaptionFieldNameProperty;
		public static readonly System.Windows.DependencyProperty ItemsSourceProperty;
		public static readonly System.Windows.DependencyProperty ItemGroupFieldNameProperty;
		public static readonly System.Windows.DependencyProperty ItemCheckBoxFieldNameProperty;
		public static readonly System.Windows.DependencyProperty ItemCaptionFieldNameProperty;
		public static readonly System.Windows.DependencyProperty AutoExpandAllNodesProperty;
		/// <summary>
		/// AutoExpandAllNodes is the only property registered without the Invalidate callback, so
		/// changing it never rebuilds the tree; it is read only when check and expand states are
		/// computed.
		/// </summary>
		static GroupedTreeBehavior() {
			var dProp = DependencyPropertyRegistrator<GroupedTreeBehavior>.New()
				.Register(x => x.GroupsSource, out GroupsSourceProperty, default(IEnumerable), x => x.Invalidate())
				.Register(x => x.ItemsSource, out ItemsSourceProperty, default(IEnumerable), x => x.Invalidate())
				.Register(x => x.GroupKeyFieldName, out GroupKeyFieldNameProperty, default(string), x => x.Invalidate())
				.Register(x => x.GroupParentFieldName, out GroupParentFieldNameProperty, default(string), x => x.Invalidate())
				.Register(x => x.GroupCheckBoxFieldName, out GroupCheckBoxFieldNameProperty, default(string), x => x.Invalidate())
				.Register(x => x.GroupCaptionFieldName, out GroupCaptionFieldNameProperty, default(string), x => x.Invalidate())
				.Register(x => x.ItemGroupFieldName, out ItemGroupFieldNameProperty, default(string), x => x.Invalidate())
				.Register(x => x.ItemCheckBoxFieldName, out ItemCheckBoxFieldNameProperty, default(string), x => x.Invalidate())
				.Register(x => x.ItemCaptionFieldName, out ItemCaptionFieldNameProperty, default(string), x => x.Invalidate())
				.Register(x => x.AutoExpandAllNodes, out AutoExpandAllNodesProperty, default(bool));
		}
		public GroupedTreeBehavior() {
			Manager = new TreeManager();
		}
		public IEnumerable GroupsSource {
			get { return (IEnumerable)GetValue(GroupsSourceProperty); }
			set { SetValue(GroupsSourceProperty, value); }
		}
		public string GroupKeyFieldName {
			get { return (string)GetValue(GroupKeyFieldNameProperty); }
			set { SetValue(GroupKeyFieldNameProperty, value); }
		}
		public string GroupParentFieldName {
			get { return (string)GetValue(GroupParentFieldNameProperty); }
			set { SetValue(GroupParentFieldNameProperty, value); }
		}
		public string GroupCheckBoxFieldName {
			get { return (string)GetValue(GroupCheckBoxFieldNameProperty); }
			set { SetValue(GroupCheckBoxFieldNameProperty, value); }
		}
		public string GroupCaptionFieldName {
			get { return (string)GetValue(GroupCaptionFieldNameProperty); }
			set { SetValue(GroupCaptionFieldNameProperty, value); }
		}
		public IEnumerable ItemsSource {
			get { return (IEnumerable)GetValue(ItemsSourceProperty); }
			set { SetValue(ItemsSourceProperty, value); }
		}
		public string ItemGroupFieldName {
			get { return (string)GetValue(ItemGroupFieldNameProperty); }
			set { SetValue(ItemGroupFieldNameProperty, value); }
		}
		public string ItemCheckBoxFieldName {
			get { return (string)GetValue(ItemCheckBoxFieldNameProperty); }
			set { SetValue(ItemCheckBoxFieldNameProperty, value); }
		}
		public string ItemCaptionFieldName {
			get { return (string)GetValue(ItemCaptionFieldNameProperty); }
			set { SetValue(ItemCaptionFieldNameProperty, value); }
		}
		public bool AutoExpandAllNodes {
			get { return (bool)GetValue(AutoExpandAllNodesProperty); }
			set { SetValue(AutoExpandAllNodesProperty, value); }
		}
		protected TreeListView View { get { return AssociatedObject; } }
		/// <summary>
		/// Created once in the constructor and reused by every Bind/UnBind cycle.
		/// </summary>
		protected internal TreeManager Manager { get; private set; }
		bool IsBound { get; set; }
		/// <summary>
		/// True from the moment Invalidate queues a rebind until that queued callback runs, so
		/// property changes made in between do not queue more rebinds.
		/// </summary>
		bool lockInvalidate;
		/// <summary>
		/// Set while manager changes are copied into the view, so OnViewNodeChanged does not write
		/// them back into Manager.Tree.
		/// </summary>
		bool lockViewNodeChanged;
		/// <summary>
		/// Set while OnViewNodeChanged edits Manager.Tree, so the collection event this raises is
		/// ignored instead of editing the view again.
		/// </summary>
		bool lockManagerTreeCollectionChanged;
		/// <summary>
		/// Greater than zero while a node pushes its state down to its children; the children then
		/// skip recomputing that parent.
		/// </summary>
		int nodeCheckStateParentUpdateLocker;
		/// <summary>
		/// Greater than zero while a parent is being recomputed; the parent then does not push the
		/// value back down to its children.
		/// </summary>
		int nodeCheckStateChildrenUpdateLocker;
		/// <summary>
		/// A null target means the root level; the item is appended after everything already there.
		/// </summary>
		public void AddTreeItem(TreeGroup target, TreeItem item) {
			var targetNodes = target != null ? target.Nodes : View.Nodes;
			targetNodes.Add(item);
		}
		public void RemoveTreeItem(TreeItem item) {
			var parent = item.ParentNode != null ? item.ParentNode.Nodes : View.Nodes;
			parent.Remove(item);
		}
		/// <summary>
		/// The index is counted among the groups only, so with three groups it is 2 and the new
		/// group goes to position 3. Because each level keeps its groups ahead of its items, this
		/// places the group after the last group and before the first item.
		/// </summary>
		public void AddTreeGroup(TreeGroup target, TreeGroup group) {
			var targetNodes = target != null ? target.Nodes : View.Nodes;
			var targetGroupIndeces = targetNodes.Where(x => x is TreeGroup).Select((x, i) => i);
			int lastGroupIndex = targetGroupIndeces.Any() ? targetGroupIndeces.LastOrDefault() : -1;
			if(lastGroupIndex == -1)
				targetNodes.Insert(0, group);
			else
				targetNodes.Insert(lastGroupIndex + 1, group);
		}
		public void RemoveTreeGroup(TreeGroup group) {
			var parent = group.ParentNode != null ? group.ParentNode.Nodes : View.Nodes;
			parent.Remove(group);
		}
		/// <summary>
		/// Bind already computes the states once; the queued pass repeats it after pending
		/// dispatcher work and is skipped if the behavior was detached in the meantime.
		/// </summary>
		protected override void OnAttached() {
			base.OnAttached();
			Bind();
			Dispatcher.BeginInvoke(new Action(() => {
				if(AutoExpandAllNodes && IsAttached)
					InitCheckAndExpandStates();
			}));
		}
		protected override void OnDetaching() {
			UnBind();
			base.OnDetaching();
		}
		/// <summary>
		/// The view is cleared at once, but Bind is deferred; the IsBound check skips it if
		/// something else has bound in the meantime.
		/// </summary>
		void Invalidate() {
			if(!IsAttached || lockInvalidate)
				return;
			UnBind();
			lockInvalidate = true;
			Dispatcher.BeginInvoke(new Action(
				() => {
					lockInvalidate = false;
					if(IsBound)
						return;
					Bind();
				}));
		}
		/// <summary>
		/// Without ItemsSource or a view, nothing binds and IsBound stays false. View events are
		/// subscribed only after Populate, so filling the view is not mirrored back into
		/// Manager.Tree.
		/// </summary>
		void Bind() {
			if(ItemsSource == null || View == null) return;
			Manager.Bind(ItemsSource, GroupsSource, View.RootValue, ItemGroupFieldName, ItemCheckBoxFieldName, ItemCaptionFieldName, GroupKeyFieldName, GroupParentFieldName, GroupCheckBoxFieldName, GroupCaptionFieldName);
			Manager.Tree.CollectionChanged += OnManagerTreeCollectionChanged;
			View.Nodes.Clear();
			Populate();
			InitCheckAndExpandStates();
			View.NodeChanged += OnViewNodeChanged;
			View.DragRecordOver += OnViewDragRecordOver;
			View.NodeCheckStateChanged += OnViewNodeCheckStateChanged;
			IsBound = true;
		}
		/// <summary>
		/// Handlers are removed before the view is cleared, so the clear is not reported back to
		/// the manager as node removals.
		/// </summary>
		void UnBind() {
			if(View == null) return;
			Manager.Tree.CollectionChanged -= OnManagerTreeCollectionChanged;
			View.NodeChanged -= OnViewNodeChanged;
			View.DragRecordOver -= OnViewDragRecordOver;
			View.NodeCheckStateChanged -= OnViewNodeCheckStateChanged;
			Manager.UnBind();
			View.Nodes.Clear();
			IsBound = false;
		}
		/// <summary>
		/// Only root nodes are copied, because nested nodes come along with their parents. Each
		/// tree node must be a TreeListNode, or the cast throws.
		/// </summary>
		void Populate() {
			foreach(ITreeNode node in Manager.Tree)
				View.Nodes.Add((TreeListNode)node);
		}
		/// <summary>
		/// Only root-level adds and removes that the user makes in the view are mirrored, and those
		/// return before the check update. Nested changes, and changes made while mirroring, go on
		/// to recompute the parent's check state.
		/// </summary>
		void OnViewNodeChanged(object sender, TreeListNodeChangedEventArgs e) {
			if(!lockViewNodeChanged) {
				if(e.ChangeType == NodeChangeType.Remove && e.Node.ParentNode == null) {
					lockManagerTreeCollectionChanged = true;
					Manager.Tree.Remove((ITreeNode)e.Node);
					lockManagerTreeCollectionChanged = false;
					return;
				}
				if(e.ChangeType == NodeChangeType.Add && e.Node.ParentNode == null) {
					lockManagerTreeCollectionChanged = true;
					// The view's index is used so that both root lists keep the same order.
					Manager.Tree.Insert(View.Nodes.IndexOf(e.Node), (ITreeNode)e.Node);
					lockManagerTreeCollectionChanged = false;
					return;
				}
			}
			UpdateNodeCheckStateOnViewNodeChanged(e);
		}
		/// <summary>
		/// Copies the manager's root-level changes into View.Nodes. Replace and Move handle only
		/// the first changed node; Move removes the node and then reinserts it at NewStartingIndex.
		/// </summary>
		void OnManagerTreeCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
			if(lockManagerTreeCollectionChanged)
				return;
			lockViewNodeChanged = true;
			try {
				if(e.Action == NotifyCollectionChangedAction.Add) {
					int i = e.NewStartingIndex;
					foreach(TreeListNode node in e.NewItems) {
						View.Nodes.Insert(i, node);
						i++;
					}
				} else if(e.Action == NotifyCollectionChangedAction.Remove) {
					foreach(TreeListNode node in e.OldItems)
						View.Nodes.Remove(node);
				} else if(e.Action == NotifyCollectionChangedAction.Replace) {
					View.Nodes[e.NewStartingIndex] = (TreeListNode)e.NewItems[0];
				} else if(e.Action == NotifyCollectionChangedAction.Move) {
					View.Nodes.Remove((TreeListNode)e.NewItems[0]);
					View.Nodes.Insert(e.NewStartingIndex, (TreeListNode)e.NewItems[0]);
				} else if(e.Action == NotifyCollectionChangedAction.Reset) {
					View.Nodes.Clear();
				}
			} finally {
				lockViewNodeChanged = false;
			}
		}
		/// <summary>
		/// Only drags inside this view are checked, and the first dragged record decides whether an
		/// item or a group is moving. Items may land among items or right after the last group of a
		/// level. Groups may land around or inside groups, or just before the first item of a
		/// level. Nesting a group needs GroupsSource together with key and parent field names.
		/// </summary>
		void OnViewDragRecordOver(object sender, DragRecordOverEventArgs e) {
			if(e.IsFromOutside)
				return;
			var targetNode = View.GetNodeByRowHandle(e.TargetRowHandle) as ITreeNode;
			var dragDropData = (RecordDragDropData)e.Data.GetData(typeof(RecordDragDropData));
			if(targetNode == null || dragDropData == null)
				return;
			var draggingDropNode = View.GetNodeByContent(dragDropData.Records.First()) as ITreeNode;
			if(targetNode is ITreeItem && e.DropPosition == DropPosition.Inside) {
				e.Effects = System.Windows.DragDropEffects.None;
				return;
			}
			if(draggingDropNode is ITreeItem) {
				if(targetNode is ITreeItem || e.DropPosition == DropPosition.Append)
					return;
				if(e.DropPosition == DropPosition.Before) {
					e.Effects = System.Windows.DragDropEffects.None;
					return;
				}
				if(e.DropPosition == DropPosition.After) {
					// Example: in a level with groups A and B, dropping an item after B is
					// allowed, but after A it is refused.
					var target = ((TreeListNode)targetNode).ParentNode;
					var nodes = target != null ? target.Nodes : View.Nodes;
					if(nodes.Last(x => x is ITreeGroup) != targetNode)
						e.Effects = System.Windows.DragDropEffects.None;
					return;
				}
				return;
			} else if(draggingDropNode is ITreeGroup) {
				if(targetNode is ITreeGroup) {
					if(e.DropPosition == DropPosition.Append)
						return;
					// Dropping a group inside another group changes its parent, which needs the
					// group key and parent fields.
					if(e.DropPosition == DropPosition.Inside && (GroupsSource == null || string.IsNullOrEmpty(GroupKeyFieldName) || string.IsNullOrEmpty(GroupParentFieldName))) {
						e.Effects = System.Windows.DragDropEffects.None;
					}
					return;
				}
				if(e.DropPosition != DropPosition.Before) {
					e.Effects = System.Windows.DragDropEffects.None;
					return;
				}
				if(((TreeListNode)targetNode).ParentNode != null) {
					if(GroupsSource == null || string.IsNullOrEmpty(GroupKeyFieldName) || string.IsNullOrEmpty(GroupParentFieldName)) {
						e.Effects = System.Windows.DragDropEffects.None;
						return;
					}
				}
				var target = ((TreeListNode)targetNode).ParentNode;
				var nodes = target != null ? target.Nodes : View.Nodes;
				// A group may only precede the first item, so it stays ahead of every item in that
				// level.
				if(nodes.First(x => x is ITreeItem) != targetNode)
					e.Effects = System.Windows.DragDropEffects.None;
				return;
			}
		}
		/// <summary>
		/// Items report their own state. Empty groups are set to unchecked, and other groups take
		/// the combined state of their children. Full traversal is used so every nested group gets
		/// its state set, even after the result is already clear. Only groups with children are
		/// expanded.
		/// </summary>
		void InitCheckAndExpandStates() {
			Func<TreeListNode, bool?> getIsChecked = null;
			getIsChecked = (x) => {
				if(x is ITreeItem)
					return x.IsChecked;
				if(x.Nodes.Count == 0) {
					x.IsChecked = false;
					return false;
				}
				x.IsChecked = GetIsChecked(x.Nodes, getIsChecked, true);
				if(AutoExpandAllNodes)
					x.IsExpanded = true;
				return x.IsChecked;
			};
			GetIsChecked(View.Nodes, getIsChecked, true);
		}
		/// <summary>
		/// Setting each child raises this handler again for that child. Because the parent counter
		/// is above zero, the child does not recompute its parent in the middle of the loop, but it
		/// still pushes its state down to its own children. Example: checking a group with two
		/// unchecked items sets both items to checked, and the group then updates its own parent.
		/// Recomputing a parent also raises this handler; it skips the push down but keeps climbing
		/// to the grandparent.
		/// </summary>
		void OnViewNodeCheckStateChanged(object sender, TreeListNodeEventArgs e) {
			if(e.Node.IsChecked.HasValue && nodeCheckStateChildrenUpdateLocker == 0) {
				nodeCheckStateParentUpdateLocker++;
				foreach(var checkedNode in e.Node.Nodes)
					checkedNode.IsChecked = e.Node.IsChecked;
				nodeCheckStateParentUpdateLocker--;
			}
			if(nodeCheckStateParentUpdateLocker == 0 && e.Node.ParentNode != null) {
				nodeCheckStateChildrenUpdateLocker++;
				e.Node.ParentNode.IsChecked = GetIsChecked(e.Node.ParentNode.Nodes);
				nodeCheckStateChildrenUpdateLocker--;
			}
		}
		/// <summary>
		/// Root nodes have no parent to update. On add, a parent's first child gives it its state.
		/// A later child that differs makes the parent indeterminate; for example, a checked parent
		/// that gains an unchecked child becomes null.
		/// </summary>
		void UpdateNodeCheckStateOnViewNodeChanged(TreeListNodeChangedEventArgs e) {
			if(e.Node.ParentNode == null)
				return;
			if(e.ChangeType == NodeChangeType.Remove) {
				if(e.Node.ParentNode != null)
					e.Node.ParentNode.IsChecked = GetIsChecked(e.Node.ParentNode.Nodes);
			} else if(e.ChangeType == NodeChangeType.Add) {
				var isChecked = e.Node.IsChecked;
				if(e.Node.ParentNode.Nodes.Count() == 1) {
					e.Node.ParentNode.IsChecked = isChecked;
					return;
				}
				if(e.Node.ParentNode.IsChecked != null && e.Node.ParentNode.IsChecked != isChecked)
					e.Node.ParentNode.IsChecked = null;
			}
		}
		/// <summary>
		/// An empty list counts as unchecked here, whereas the general overload below returns null
		/// for it.
		/// </summary>
		static bool? GetIsChecked(IEnumerable<TreeListNode> nodes) {
			if(nodes.Count() == 0)
				return false;
			return GetIsChecked(nodes, x => x.IsChecked, false);
		}
		/// <summary>
		/// All true gives true, all false gives false, and any null or any mix gives null; an empty
		/// list gives null. When traverseAllNodes is false, the loop stops once the answer must be
		/// null. Example: for true, false, true it stops before the third node and returns null.
		/// </summary>
		static bool? GetIsChecked(IEnumerable<TreeListNode> nodes, Func<TreeListNode, bool?> getIsChecked, bool traverseAllNodes) {
			bool hasChecked = false;
			bool hasUnchecked = false;
			bool hasIndeterminate = false;
			foreach(var item in nodes) {
				if(!traverseAllNodes) {
					if(hasIndeterminate)
						break;
					if(hasChecked && hasUnchecked)
						break;
				}
				var isChecked = getIsChecked(item);
				if(isChecked == true)
					hasChecked = true;
				else if(isChecked == false)
					hasUnchecked = true;
				else
					hasIndeterminate = true;
			}
			if(hasIndeterminate)
				return null;
			if(hasChecked && hasUnchecked)
				return null;
			if(hasChecked)
				return true;
			if(hasUnchecked)
				return false;
			return null;
		}
	}
}
