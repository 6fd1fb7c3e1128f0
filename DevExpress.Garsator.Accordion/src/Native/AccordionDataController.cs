/*
 * Keeps an item tree mirrored from a bound data source: every item in the tree gets an
 * AccordionNode with its parent, level and child list, built recursively through the getChildren
 * callback. Child lists that implement IBindingList are subscribed. Their add, delete, change,
 * move and reset notifications are replayed onto the nodes, followed by a full refilter and a
 * HierarchyChanged event. Expansion and filter state live in two hash sets that node removal
 * prunes, and ItemExpandStateChanged reports expansion changes made with raiseUpdate set. An
 * object reachable from several parents keeps one node, the most recently built, while
 * itemToNodeCount records its extra occurrences.
 */
using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using DevExpress.Mvvm.Native;
using DevExpress.Garsator.Accordion.Data;
using DevExpress.Garsator.Core.Native;
using System.ComponentModel;

namespace DevExpress.Garsator.Accordion.Native {
    //--------------------------------------------------------------------------
    public class AccordionDataController {
        //--------------------------------------------------------------------------
        static IList ExtractDataSource(IEnumerable dataSource) {
            // ICollectionView sources are unwrapped with per-item PropertyChanged notification;
            // any other enumerable goes through the general helper.
            if (dataSource is ICollectionView) return DataBindingHelper.ExtractDataSourceFromCollectionView(dataSource, ItemPropertyNotificationMode.PropertyChanged);
            return DataBindingHelper.ExtractDataSource(dataSource, true, false, false);
        }

        //--------------------------------------------------------------------------
        public AccordionDataController(IEnumerable dataSource,
            Func<object, object, Tuple<IEnumerable, string, Dictionary<object, IEnumerable>>> getChildren = null,
            Func<object, bool, bool> getIsExpanded = null, Func<string> getDisplayMemberPath = null)
        {
            // The callbacks are stored first because AddNodes below calls getChildren and
            // getIsExpanded while building the tree.
            this.getChildren = getChildren;
            this.getIsExpanded = getIsExpanded;
            this.getDisplayMemberPath = getDisplayMemberPath;

            var list = ExtractDataSource(dataSource);
            // Level -1 keeps OnItemAdded's ItemLevel + 1 consistent with the level 0 used for the
            // initial build; a null extraction result leaves the root with an empty child list.
            rootNode = new AccordionNode(null, -1, list as IBindingList, list.With(x => x.Cast<object>().ToList()) ?? new List<object>());

            // Subscribing with a null owner is how OnListChanged later maps notifications from the
            // root list to rootNode.
            SubscribeListChanged(null, list);
            AddNodes(null, list, 0);
        }

        //--------------------------------------------------------------------------
        public event EventHandler<ItemExpandStateChangedEventArgs> ItemExpandStateChanged;
        /// <summary>
        /// Raised once per handled list notification, after nodes, expansion and filtering are
        /// updated; ignored property changes raise nothing.
        /// </summary>
        public event EventHandler<HierarchyChangedEventArgs> HierarchyChanged;

        //--------------------------------------------------------------------------
        public IEnumerable<object> RootItems { get { return rootNode.Children; } }

        //--------------------------------------------------------------------------
        public object GetParent(object item) {
            // Root items have a null parent; an item not in the tree makes the dictionary indexer
            // throw KeyNotFoundException.
            return itemToNodeCache[item].Parent;
        }
        /// <summary>
        /// Walks up through GetParent and returns ancestors root first: for C under B under A,
        /// GetAncestors(C, false) yields A, B and GetAncestors(C, true) yields A, B, C.
        /// </summary>
        public IEnumerable<object> GetAncestors(object item, bool includeSelf) {
            if(item == null) return Enumerable.Empty<object>();
            var ancestors = GetAncestors(GetParent(item), true);
            if(!includeSelf) return ancestors;
            return ancestors.Concat(item.Yield());
        }
        /// <summary>
        /// Root items are level 0, their children level 1, and so on.
        /// </summary>
        public int GetItemLevel(object item) {
            return itemToNodeCache[item].ItemLevel;
        }
        /// <summary>
        /// The one lookup here that tolerates null or unknown items instead of throwing.
        /// </summary>
        public bool HasItem(object item) {
            return item != null && itemToNodeCache.ContainsKey(item);
        }
        public bool HasChildren(object item) {
            return GetChildren(item).Any();
        }
        /// <summary>
        /// Searches the whole tree, collapsed and filtered-out items included, because it walks
        /// node children rather than visible state.
        /// </summary>
        public IEnumerable<object> FindItems(Func<object, bool> predicate) {
            return RootItems.Flatten(GetChildren).Where(predicate);
        }
        /// <summary>
        /// Returns the node's own list rather than a copy, so changing it changes the tree.
        /// </summary>
        public IList<object> GetChildren(object item) {
            return itemToNodeCache[item].Children;
        }

        //--------------------------------------------------------------------------
        void SubscribeListChanged(object owner, IList children) {
            var bindingList = children as IBindingList;
            if(bindingList != null) {
                bindingList.ListChanged += OnListChanged;
                listToItemCache[bindingList] = owner;
            }
        }
        void UnsubscribeListChanged(IBindingList list) {
            if(list != null) {
                list.ListChanged -= OnListChanged;
                listToItemCache.Remove(list);
            }
        }
        void OnListChanged(object sender, ListChangedEventArgs args) {
            var list = (IBindingList)sender;
            object owner = null;
            // A notification from a list that is not mapped to an owner is rejected.
            if(!listToItemCache.TryGetValue(list, out owner)) throw new ArgumentException("list");

            // An ItemChanged notification counts as replacing the item at NewIndex when no
            // children path is set or the changed property is the children path, since either may
            // alter the item's children.
            var needUpdateItemOnChanged = NeedUpdateItemOnChanged(args);

            // Copied so the filter state before and after the update can be compared for the
            // event.
            var preFilteredItems = new HashSet<object>(filteredItems);

            var ownerNode = owner != null ? itemToNodeCache[owner] : rootNode;
            // getOldItem reads the node's copy of the children and getNewItem the live list, so
            // after a replacement they return the old and new objects at the same index.
            Func<object> getOldItem = () => ownerNode.Children[args.NewIndex];
            Func<object> getNewItem = () => list[args.NewIndex];

            // Expanded items are remembered on Reset, or when an item changes in place as the same
            // object, because rebuilding nodes collapses removed items; they are re-expanded
            // further down.
            object[] expanded = new object[] { };
            // With both paths set, a change to any other property leaves the tree untouched: no
            // rebuild, no refilter and no event.
            if (args.ListChangedType == ListChangedType.ItemChanged && IsChildrenPathSet() && IsDisplayMemberPathSet() && !IsChildrenPathProperty(args.PropertyDescriptor) && !IsDisplayMemberPathProperty(args.PropertyDescriptor)) 
                return;

            //NOTE: Reset means a change to the owner's child list. This does not mean that the IsExpanded state should be reset.
            if(args.ListChangedType == ListChangedType.Reset || (needUpdateItemOnChanged && getOldItem() == getNewItem()))
                expanded = expandedItems.ToArray();

            // A replacing ItemChanged runs both branches: for a change at index 2, Children[2] is
            // torn down and list[2] is built in its place.
            if(args.ListChangedType == ListChangedType.ItemDeleted || needUpdateItemOnChanged)
                OnItemDeleted(owner, ownerNode, getOldItem(), args.NewIndex);
            if(args.ListChangedType == ListChangedType.ItemAdded || needUpdateItemOnChanged)
                OnItemAdded(owner, ownerNode, getNewItem(), args.NewIndex);

            // A move only reorders the owner's children; the item's node and subtree stay as they
            // are.
            if(args.ListChangedType == ListChangedType.ItemMoved)
                OnItemMoved(owner, ownerNode, args.OldIndex, args.NewIndex);

            // Reset discards all of the owner's child nodes and rebuilds them from the list.
            if(args.ListChangedType == ListChangedType.Reset)
                OnReset(owner, ownerNode, list);

            // Only items still in the tree are restored, without raising ItemExpandStateChanged,
            // and only those that again have children.
            foreach(var item in expanded.Where(x => HasItem(x))) {
                SetIsExpanded(item, true, false);
            }
            // The whole tree is refiltered even when only one list changed.
            FilterNodes();
            var isFilteredItemsChanged = !preFilteredItems.SetEquals(filteredItems);
            // IsRootItemsChanged is true when the notifying list is the root list.
            RaiseHierarchyChanged(ownerNode == rootNode, isFilteredItemsChanged, args.ListChangedType);
        }
        /// <summary>
        /// The node list is updated by index first; RemoveNodes then tears down the old item's node
        /// and subtree, unless a count entry shows the object still occurs elsewhere.
        /// </summary>
        void OnItemDeleted(object owner, AccordionNode ownerNode, object oldItem, int index) {
            ownerNode.Children.RemoveAt(index);
            RemoveNodes(owner, oldItem.Yield());
        }
        /// <summary>
        /// New children get their owner's level plus one, so an item added to the root list (level
        /// -1) gets level 0.
        /// </summary>
        void OnItemAdded(object owner, AccordionNode ownerNode, object newItem, int index) {
            ownerNode.Children.Insert(index, newItem);
            AddNodes(owner, newItem.Yield(), ownerNode.ItemLevel + 1);

            ForceExpandParentItem(owner);
        }
        /// <summary>
        /// Removal comes before insertion, so NewIndex refers to the shortened list: moving index 0
        /// to 2 in [a, b, c] gives [b, c, a].
        /// </summary>
        void OnItemMoved(object owner, AccordionNode ownerNode, int oldIndex, int newIndex) {
            var item = ownerNode.Children[oldIndex];
            ownerNode.Children.RemoveAt(oldIndex);
            ownerNode.Children.Insert(newIndex, item);

            ForceExpandParentItem(owner);
        }
        /// <summary>
        /// Old nodes are removed before the list is cleared, since RemoveNodes enumerates them;
        /// items are then re-added in list order by appending at the current count.
        /// </summary>
        void OnReset(object owner, AccordionNode ownerNode, IBindingList list) {
            RemoveNodes(owner, ownerNode.Children);
            ownerNode.Children.Clear();

            foreach(var item in list)
                OnItemAdded(owner, ownerNode, item, ownerNode.Children.Count);
        }
        /// <summary>
        /// Calls getIsExpanded with true as the has-children argument and, if it agrees, expands
        /// the owner without raising ItemExpandStateChanged and without checking its child count.
        /// </summary>
        void ForceExpandParentItem(object parent) {
            if(parent != null && getIsExpanded != null && getIsExpanded(parent, true)) {
                ExpandItemForce(parent);
            }
        }
        void RaiseHierarchyChanged(bool isRootItemsChanged, bool filteredItemsChanged, ListChangedType changedType) {
            if(HierarchyChanged != null) HierarchyChanged(this, new HierarchyChangedEventArgs(isRootItemsChanged, filteredItemsChanged, changedType));
        }
        bool NeedUpdateItemOnChanged(ListChangedEventArgs args) {
            return args.ListChangedType == ListChangedType.ItemChanged && (!IsChildrenPathSet() || IsChildrenPathProperty(args.PropertyDescriptor));
        }
        bool IsChildrenPathProperty(PropertyDescriptor descriptor) {
            // Once a children path is set it is non-empty, so a null descriptor, giving a null
            // name, does not match it.
            return descriptor?.Name == childrenPath;
        }
        bool IsDisplayMemberPathProperty(PropertyDescriptor descriptor)
        {
            // getDisplayMemberPath is invoked here without a null check, so callers test
            // IsDisplayMemberPathSet first, as the condition in OnListChanged does.
            return descriptor?.Name == getDisplayMemberPath();
        }
        bool IsChildrenPathSet() {
            // childrenPath is only taken from the getChildren result for root items.
            return !string.IsNullOrEmpty(childrenPath);
        }
        bool IsDisplayMemberPathSet()
        {
            return getDisplayMemberPath != null && !string.IsNullOrEmpty(getDisplayMemberPath());
        }

        //--------------------------------------------------------------------------
        public IEnumerable<object> ExpandedItems { get { return expandedItems; } }

        //--------------------------------------------------------------------------
        public bool GetIsExpanded(object item) {
            return expandedItems.Contains(item);
        }
        public void SetIsExpanded(object item, bool isExpanded, bool raiseUpdate = true) {
            SetIsExpanded(new[] { new Tuple<object, bool>(item, isExpanded) }, raiseUpdate);
        }
        /// <summary>
        /// Each item must be in the tree; the lookup happens lazily when the inner overload
        /// enumerates the pairs, and an unknown item throws there.
        /// </summary>
        public IEnumerable<Tuple<object, bool>> SetIsExpanded(IEnumerable<Tuple<object, bool>> pairs, bool raiseUpdate) {
            var itemNodePairs = pairs.Select(x => new Tuple<object, AccordionNode, bool>(x.Item1, itemToNodeCache[x.Item1], x.Item2));
            return SetIsExpanded(itemNodePairs, raiseUpdate);
        }
        /// <summary>
        /// Collects the pairs whose state actually changed. When raiseUpdate is set, it raises
        /// ItemExpandStateChanged for them after all are applied, then returns them.
        /// </summary>
        IEnumerable<Tuple<object, bool>> SetIsExpanded(IEnumerable<Tuple<object, AccordionNode, bool>> pairs, bool raiseUpdate) {
            var changed = new List<Tuple<object, bool>>();
            foreach(var pair in pairs) {
                var item = pair.Item1;
                var node = pair.Item2;
                var isExpanded = pair.Item3;

                var hasChildren = node.Children.Count != 0;
                // Expanding needs at least one child and counts only if the item was not yet
                // expanded; collapsing counts only if it was. Expanding a leaf or an already
                // expanded item therefore reports nothing.
                var isChanged = isExpanded ? hasChildren && ExpandItemForce(item) : expandedItems.Remove(item);
                if(isChanged) changed.Add(new Tuple<object, bool>(item, isExpanded));
            }
            if(raiseUpdate) {
                foreach(var pair in changed)
                    RaiseItemExpandStateChanged(pair.Item1, pair.Item2);
            }
            return changed.ToArray();
        }
        void SetIsExpanded(object item, AccordionNode node, bool isExpanded, bool raiseUpdate) {
            SetIsExpanded(new[] { new Tuple<object, AccordionNode, bool>(item, node, isExpanded) }, raiseUpdate);
        }
        /// <summary>
        /// Adds to expandedItems without the child check; returns false when the item was already
        /// expanded.
        /// </summary>
        bool ExpandItemForce(object item) {
            return expandedItems.Add(item);
        }

        //--------------------------------------------------------------------------
        public void ExpandAll() {
            // Tries every node in the tree; leaves are skipped by the child check.
            SetIsExpanded(itemToNodeCache.Select(x => new Tuple<object, AccordionNode, bool>(x.Key, x.Value, true)), true);
        }
        public void CollapseAll() {
            // The snapshot is needed because collapsing removes items from expandedItems while the
            // pairs are being enumerated.
            SetIsExpanded(expandedItems.ToArray().Select(x => new Tuple<object, bool>(x, false)), true);
        }
        internal void RaiseItemExpandStateChanged(object item, bool isExpanded) {
            // A null item raises nothing.
            if(ItemExpandStateChanged != null && item != null) {
                ItemExpandStateChanged(this, new ItemExpandStateChangedEventArgs(item, isExpanded));
            }
        }

        //--------------------------------------------------------------------------
        internal void Destroy() {
            listToItemCache.Clear();
            expandedItems.Clear();
            filteredItems.Clear();

            UnsubscribeListChanged(rootNode.BindableChildren);
            RemoveNodes(null, rootNode.Children);
            itemToNodeCache.Clear();
            rootNode = null;
            getChildren = null;
            getIsExpanded = null;
        }

        //--------------------------------------------------------------------------
        void AddNodes(object parent, IEnumerable items, int level) {
            if(items == null) return;
            foreach(var item in items) {
                // Without a getChildren callback every item is a leaf.
                var children = GetItemChildren(parent, item);
                var childrenList = ExtractDataSource(children);
                var ancestors = GetAncestors(parent, true).Concat(item.Yield());
                // Children equal to the item or to any of its ancestors are dropped, which stops
                // recursion on cyclic data: if A lists itself or its parent among its children,
                // those entries are skipped.
                var childItems = childrenList.With(l => l.Cast<object>().Where(x => !ancestors.Contains(x)).ToList()) ?? new List<object>();

                var node = new AccordionNode(parent, level, childrenList as IBindingList, childItems);
                AddNodeToCache(item, node);
                // New items start as passing the filter; the next refilter settles their real
                // state.
                SetIsFiltered(item, true);

                // getIsExpanded sets the initial expansion, given whether the item has children;
                // no event is raised here.
                if(getIsExpanded != null && getIsExpanded(item, childItems.Any()))
                    ExpandItemForce(item);

                // Subscription follows caching, so notifications from this list can find the
                // owner's node.
                SubscribeListChanged(item, childrenList);
                AddNodes(item, childItems, level + 1);
            }
        }
        /// <summary>
        /// For an object with a count entry, removal only lowers the count and keeps the node. With
        /// a count of 2, one removal drops the entry, and the next removal tears the node down.
        /// </summary>
        void RemoveNodes(object parent, IEnumerable items) {
            if(items == null) return;
            foreach(var item in items) {
                if(itemToNodeCount.ContainsKey(item)) {
                    itemToNodeCount[item]--;
                    if(itemToNodeCount[item] < 2)
                        itemToNodeCount.Remove(item);
                }
                else
                {
                    AccordionNode node = null;
                    var hasNode = itemToNodeCache.TryGetValue(item, out node);
                    // Items without a node are only cleared from the filtered set.
                    if (!hasNode)
                    {
                        SetIsFiltered(item, false);
                        continue;
                    }
                    // The child list is detached before its subtree goes, so later notifications
                    // from it no longer reach this controller.
                    UnsubscribeListChanged(node.BindableChildren);

                    RemoveItemFromCaches(item);
                    // Collapsed silently; removal raises no ItemExpandStateChanged.
                    SetIsExpanded(item, node, false, false);
                    SetIsFiltered(item, false);
                    RemoveNodes(item, node.Children);
                }
            }
        }
        void RemoveItemFromCaches(object item)
        {
            itemToNodeCache.Remove(item);
            // itemToChildrenCache stays null until getChildren has supplied one.
            if (itemToChildrenCache != null && itemToChildrenCache.ContainsKey(item))
            {
                itemToChildrenCache.Remove(item);
            }
        }
        /// <summary>
        /// Keeps one node per object; a first occurrence is simply cached.
        /// </summary>
        void AddNodeToCache(object item, AccordionNode node) {
            AccordionNode existedNode = null;
            if(!itemToNodeCache.TryGetValue(item, out existedNode)) {
                itemToNodeCache[item] = node;
                return;
            }
            //CAN HAPPEN: The same item can be inserted at several places (different paths, the same object)

            //Remove only the specified existed item. Do not remove its children!
            RemoveNodes(existedNode.Parent, item.YieldToArray());

            // The earlier node was just removed through RemoveNodes; the new node replaces it, and
            // the count starts at 2 for a second occurrence or grows by one if an entry exists.
            itemToNodeCache[item] = node;
            var count = itemToNodeCount.ContainsKey(item) ? itemToNodeCount[item] + 1 : 2;
            itemToNodeCount[item] = count;
        }

        //--------------------------------------------------------------------------
        readonly Dictionary<object, AccordionNode> itemToNodeCache = new Dictionary<object, AccordionNode>();
        /// <summary>
        /// Holds entries only for items met at more than one place in the tree.
        /// </summary>
        readonly Dictionary<object, int> itemToNodeCount = new Dictionary<object, int>();
        /// <summary>
        /// Maps each subscribed child list to its owner item, null for the root list.
        /// </summary>
        readonly Dictionary<IBindingList, object> listToItemCache = new Dictionary<IBindingList, object>();

        readonly HashSet<object> expandedItems = new HashSet<object>();
        /// <summary>
        /// Items visible under the current filter: matches, their ancestors, and descendants of
        /// matches.
        /// </summary>
        readonly HashSet<object> filteredItems = new HashSet<object>();

        AccordionNode rootNode;
        Func<object, object, Tuple<IEnumerable, string, Dictionary<object, IEnumerable>>> getChildren;
        /// <summary>
        /// Set from the second value that getChildren returns for root items.
        /// </summary>
        string childrenPath;
        /// <summary>
        /// Replaced by the third value of each getChildren call.
        /// </summary>
        Dictionary<object, IEnumerable> itemToChildrenCache;
        Func<string> getDisplayMemberPath;
        Func<object, bool, bool> getIsExpanded;

        IEnumerable GetItemChildren(object parent, object item) {
            if(getChildren != null) {
                var children = getChildren(parent, item);
                // Only root-level calls, with a null parent, update childrenPath.
                if(parent == null) childrenPath = children.Item2;
                itemToChildrenCache = children.Item3;
                return children.Item1;
            }
            return Enumerable.Empty<object>();
        }

        //--------------------------------------------------------------------------
        public bool GetIsFiltered(object item) {
            return filteredItems.Contains(item);
        }
        void SetIsFiltered(object item, bool isFiltered) {
            if(isFiltered) this.filteredItems.Add(item);
            else this.filteredItems.Remove(item);
        }
        /// <summary>
        /// Stores the filter settings and refilters either the whole tree or, when filteredRootItem
        /// is given, that item's descendants; the item itself is passed as null and so is not
        /// evaluated.
        /// </summary>
        public void SetFilter(Predicate<object> filterPredicate, bool expandNodesOnFiltering,
            Func<string> getDisplayMemberPath, object filteredRootItem = null)
        {
            this.filterPredicate = filterPredicate;
            this.expandNodesOnFiltering = expandNodesOnFiltering;
            this.getDisplayMemberPath = getDisplayMemberPath;

            if (filteredRootItem == null)
                FilterNodes();
            else
                FilterNode(null, itemToNodeCache[filteredRootItem], false);
        }
        public void ClearFilter(object filteredRootItem = null)
        {
            // A null predicate lets every item pass; the display member path is kept.
            SetFilter(null, false, getDisplayMemberPath, filteredRootItem);
        }
        /// <summary>
        /// Post-order walk: an item is visible if it matches, an ancestor matches or a descendant
        /// matches, and the return value tells the parent whether the item or a descendant matched.
        /// With A &gt; B &gt; C and only B matching, all three stay visible, and only A is expanded
        /// when expandNodesOnFiltering is set.
        /// </summary>
        bool FilterNode(object item, AccordionNode node, bool parentIsFiltered) {
            var children = node.Children;
            var isFiltered = item != null && (filterPredicate == null || filterPredicate(item));
            var allowVisible = parentIsFiltered || isFiltered;

            var childResult = false;
            foreach(var childItem in children) {
                var childNode = itemToNodeCache[childItem];
                childResult |= FilterNode(childItem, childNode, allowVisible);
            }
            SetIsFiltered(item, allowVisible | childResult);
            // Only ancestors of matches are expanded, raising ItemExpandStateChanged for those
            // newly expanded.
            if(item != null & childResult && expandNodesOnFiltering) SetIsExpanded(item, node, true, true);
            return isFiltered || childResult;
        }
        void FilterNodes() {
            FilterNode(null, rootNode, false);
        }
        /// <summary>
        /// Null means every item matches.
        /// </summary>
        Predicate<object> filterPredicate;
        bool expandNodesOnFiltering;
    }
    //--------------------------------------------------------------------------
    public class ItemExpandStateChangedEventArgs : EventArgs {
        public readonly object Item;
        public readonly bool IsExpanded;

        public ItemExpandStateChangedEventArgs(object item, bool isExpanded) {
            Item = item;
            IsExpanded = isExpanded;
        }
    }
    /// <summary>
    /// Carries the outcome of one handled list notification.
    /// </summary>
    public class HierarchyChangedEventArgs : EventArgs {
        public readonly bool IsRootItemsChanged;
        /// <summary>
        /// True when the set of filter-passing items differs from the set before the change.
        /// </summary>
        public readonly bool FilteredItemsChanged;
        public readonly ListChangedType ChangedType;

        public HierarchyChangedEventArgs(bool isRootItemsChanged, bool filteredItemsChanged, ListChangedType changedType) {
            IsRootItemsChanged = isRootItemsChanged;
            FilteredItemsChanged = filteredItemsChanged;
            ChangedType = changedType;
        }
    }
}
