/*
 * Event payloads for a breadcrumb navigation control. They report a changed current item, a
 * changed set of crumbs or history, a path that could not be used, an expanded or collapsed node,
 * and changes to the path box's source. Each class takes its values in the constructor and exposes
 * them only through private setters, so handlers cannot change them. Change events carry the old
 * and new values side by side so that a handler can compare them without tracking earlier state.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DevExpress.Garsator.Dialogs.Native
{
    /// <summary>
    /// Both items are typed as Object, so handlers must cast them to the control's item type.
    /// </summary>
    public class BreadCrumbCurrentItemChangedEventArgs : EventArgs
    {
        public Object OldItem { get; private set; }

        public Object NewItem { get; private set; }

        public BreadCrumbCurrentItemChangedEventArgs(Object oldItem, Object newItem)
        {
            this.OldItem = oldItem;
            this.NewItem = newItem;
        }
    }

    public class BreadCrumbBreadCrumbsChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Read-only wrappers, so handlers can inspect the crumb lists but cannot add to or remove
        /// from them.
        /// </summary>
        public ReadOnlyCollection<BreadCrumbNode> OldCrumbs { get; private set; }

        public ReadOnlyCollection<BreadCrumbNode> NewCrumbs { get; private set; }

        public BreadCrumbBreadCrumbsChangedEventArgs(ReadOnlyCollection<BreadCrumbNode> oldCrumbs, ReadOnlyCollection<BreadCrumbNode> newCrumbs)
        {
            this.OldCrumbs = oldCrumbs;
            this.NewCrumbs = newCrumbs;
        }
    }

    public class BreadCrumbWrongPathEventArgs : EventArgs
    {
        /// <summary>
        /// Holds the path exactly as given, unchanged.
        /// </summary>
        public String WrongPath { get; private set; }

        public BreadCrumbWrongPathEventArgs(String wrongPath)
        {
            this.WrongPath = wrongPath;
        }
    }

    public class BreadCrumbNodeExpandedEventArgs : EventArgs
    {
        /// <summary>
        /// Identifies the node that was expanded; the collapsed event carries the same kind of
        /// payload.
        /// </summary>
        public BreadCrumbNode Node { get; private set; }

        public BreadCrumbNodeExpandedEventArgs(BreadCrumbNode node)
        {
            this.Node = node;
        }
    }
    public class BreadCrumbNodeCollapsedEventArgs : EventArgs
    {
        public BreadCrumbNode Node { get; private set; }

        public BreadCrumbNodeCollapsedEventArgs(BreadCrumbNode node)
        {
            this.Node = node;
        }
    }

    public class BreadCrumbHistoryChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Like the crumb lists, both history snapshots are read-only to handlers.
        /// </summary>
        public ReadOnlyCollection<BreadCrumbHistoryItem> OldHistory { get; private set; }

        public ReadOnlyCollection<BreadCrumbHistoryItem> NewHistory { get; private set; }

        public BreadCrumbHistoryChangedEventArgs(ReadOnlyCollection<BreadCrumbHistoryItem> oldHistory, ReadOnlyCollection<BreadCrumbHistoryItem> newHistory)
        {
            this.OldHistory = oldHistory;
            this.NewHistory = newHistory;
        }
    }


    public class BreadCrumbPathBoxSourceItemChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Old and new source items are kept as plain objects, with no type rule placed on them.
        /// </summary>
        public Object OldSourceItem { get; private set; }

        public Object NewSourceItem { get; private set; }

        public BreadCrumbPathBoxSourceItemChangedEventArgs(Object oldSourceItem, Object newSourceItem)
        {
            this.OldSourceItem = oldSourceItem;
            this.NewSourceItem = newSourceItem;
        }
    }

    public class BreadCrumbPathBoxSourceChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Stores the sequences as passed, without copying them, so a lazy sequence is evaluated
        /// again each time it is read.
        /// </summary>
        public IEnumerable<Object> NewSource { get; private set; }

        /// <summary>
        /// Nothing here checks that the paths line up one-to-one with NewSource.
        /// </summary>
        public IEnumerable<String> NewPaths { get; private set; }

        public BreadCrumbPathBoxSourceChangedEventArgs(IEnumerable<Object> newChildren, IEnumerable<String> newChildrenPaths)
        {
            this.NewSource = newChildren;
            this.NewPaths = newChildrenPaths;
        }
    }

}
