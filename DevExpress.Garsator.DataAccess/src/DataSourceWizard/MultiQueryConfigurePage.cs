/*
 * Backs the wizard page where the user builds a tree of SQL queries. A presenter assigns a
 * BindingList of MultiQueryItem through the view interface, and the page mirrors it into the
 * bindable Items collection. While mirroring, it inserts empty-named placeholder rows under items
 * that can add a query but have no children. User actions set SelectedItem and then raise view
 * events, so presenter handlers read the focused item through GetFocusedItem. Check-box changes
 * cascade one boolean to every named descendant, while the extension methods recompute a parent's
 * tri-state check from its named children whenever rows are added or removed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data;
using DevExpress.DataAccess.Native.Sql.MasterDetail;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Wizard.Presenters;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.DataAccess.Wizard.Views;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.Native;
using DevExpress.Garsator.DataAccess.Native.Editors;
using DevExpress.DataAccess.Wizard;

namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
    [POCOViewModel]
    public class MultiQueryConfigurePage : WizardPageBase, IMultiQueryConfigurePageView {
        #region event declaration
        /// <summary>
        /// Each view event is kept in a private field and exposed only through the explicit
        /// interface implementation; the matching Raise method invokes it through Do, which skips
        /// the call when no handler is attached.
        /// </summary>
        event ItemUpdatedEventHandler expandNode;
        event ItemUpdatedEventHandler IMultiQueryConfigurePageView.ExpandNode {
            add { expandNode += value; }
            remove { expandNode -= value; }
        }
        void RaiseExpandNode(MultiQueryItem item) => expandNode.Do(x => x(this, new ItemUpdatedEventArgs(item)));
        /// <summary>
        /// List assigned by the presenter; Items is rebuilt from it and additionally holds
        /// placeholder rows whose Name is empty.
        /// </summary>
        BindingList<MultiQueryItem> innerItems;
        event ItemUpdatedEventHandler itemUpdated;
        event ItemUpdatedEventHandler IMultiQueryConfigurePageView.ItemUpdated {
            add { itemUpdated += value; }
            remove { itemUpdated -= value; }
        }
        void RaiseItemUpdated(MultiQueryItem item) => itemUpdated.Do(x => x(this, new ItemUpdatedEventArgs(item)));

        event EventHandler addQuery;
        event EventHandler IMultiQueryConfigurePageView.AddQuery {
            add { addQuery += value; }
            remove { addQuery -= value; }
        }
        void RaiseAddQuery() => addQuery.Do(x => x(this, EventArgs.Empty));

        event EventHandler configureQuery;
        event EventHandler IMultiQueryConfigurePageView.ConfigureQuery {
            add { configureQuery += value; }
            remove { configureQuery -= value; }
        }
        void RaiseConfigureQuery() => configureQuery.Do(x => x(this, EventArgs.Empty));

        event EventHandler editRelations;
        event EventHandler IMultiQueryConfigurePageView.EditRelations {
            add { editRelations += value; }
            remove { editRelations -= value; }
        }
        void RaiseEditRelations() => editRelations.Do(x => x(this, EventArgs.Empty));

        event EventHandler deleteQuery;
        event EventHandler IMultiQueryConfigurePageView.DeleteQuery {
            add { deleteQuery += value; }
            remove { deleteQuery -= value; }
        }
        void RaiseDeleteQuery() => deleteQuery.Do(x => x(this, EventArgs.Empty));

        event EventHandler listStateUpdated;
        event EventHandler IMultiQueryConfigurePageView.ListStateUpdated {
            add { listStateUpdated += value; }
            remove { listStateUpdated -= value; }
        }
        void RaiseListUpdated() => listStateUpdated.Do(x => x(this, EventArgs.Empty));
        #endregion

        readonly SqlWizardOptions options;
        readonly ICustomQueryValidator customQueryValidator;
        readonly IMasterDetailDialogAccessor masterDetailDialogAccessor;
        readonly IQueryBuilderDialogAccessor queryBuilderDialogAccessor;
        readonly IMessageBoxAccessor messageBoxAccessor;
        readonly IDisplayNameProvider displayNameProvider;
        /// <summary>
        /// Starts true and changes only through SetEditRelationEnabled; CanEditRelations returns
        /// it.
        /// </summary>
        bool canEditRelations = true;
        /// <summary>
        /// Ancestors of the item whose check is being propagated; IterateParents fills it and
        /// OnNodeCheckedChanged clears it when it finishes, so nested check callbacks for these
        /// ancestors are consumed rather than cascaded.
        /// </summary>
        List<MultiQueryItem> parents = new List<MultiQueryItem>();
        /// <summary>
        /// Set while OnNodeCheckedChanged changes descendants' checks, so re-entrant callbacks for
        /// those descendants return early instead of propagating again.
        /// </summary>
        bool busy;

        public MultiQueryConfigurePage(SqlWizardOptions options, ICustomQueryValidator customQueryValidator, IMasterDetailDialogAccessor masterDetailDialogAccessor, IQueryBuilderDialogAccessor queryBuilderDialogAccessor, IMessageBoxAccessor messageBoxAccessor, IDisplayNameProvider displayNameProvider) {
            this.options = options;
            this.customQueryValidator = customQueryValidator;
            this.masterDetailDialogAccessor = masterDetailDialogAccessor;
            this.queryBuilderDialogAccessor = queryBuilderDialogAccessor;
            this.messageBoxAccessor = messageBoxAccessor;
            this.displayNameProvider = displayNameProvider;
        }
        public override string Description => DataAccessUILocalizerExtensions.GetString(DataAccessUIStringId.WizardMultiQueryConfigurePageDesription);

        public virtual System.Collections.ObjectModel.ObservableCollection<MultiQueryItem> Items { get; set; }
        public virtual MultiQueryItem SelectedItem { get; set; }

        public void AddQuery() => RaiseAddQuery();
        /// <summary>
        /// SelectedItem is set before raising so a handler calling GetFocusedItem sees this item.
        /// </summary>
        public void ConfigureQuery(MultiQueryItem item) {
            SelectedItem = item;
            RaiseConfigureQuery();
        }
        /// <summary>
        /// Order matters: DeleteQuery handlers read the item via GetFocusedItem while it is still
        /// in innerItems; the Remove then fires ItemDeleted, which drops the row and its direct
        /// children from Items.
        /// </summary>
        public void DeleteQuery(MultiQueryItem item) {
            SelectedItem = item;
            RaiseDeleteQuery();
            this.innerItems.Remove(item);
            this.RaiseListUpdated();
        }
        public void EditRelations() => RaiseEditRelations();
        public bool CanEditRelations() => canEditRelations;
        public void OnNodeExpanding(MultiQueryItem item) => RaiseExpandNode(item);
        public void OnNodeCheckedChanged(MultiQueryItem item) {
            // Placeholder rows have an empty Name and never cascade.
            if(string.IsNullOrEmpty(item.Name))
                return;
            // A callback for an ancestor collected during the current propagation is consumed
            // here; that ancestor's own parent is also dropped from the list if its check is
            // indeterminate.
            if(parents.Contains(item)) {
                parents.Remove(item);
                MultiQueryItem parentItem = Items.SingleOrDefault(x => x.Id == item.ParentId);
                if(parentItem != null && parents.Contains(parentItem) && parentItem.Selected == null)
                    parents.Remove(parentItem);
                return;
            }
            // An indeterminate (null) check has no single value to hand down to descendants.
            if(item.Selected == null)
                return;
            if(busy)
                return;
            busy = true;
            // Ancestors are recorded first so that their callbacks, raised while descendants
            // change, are consumed by the branch above.
            IterateParents(item, parents);
            List<MultiQueryItem> dependentItems = new List<MultiQueryItem>();
            IterateChildren(item, dependentItems);
            // Example: checking a query with child A and grandchild B sets A and B to true;
            // unchecking it sets both to false.
            bool selected = item.Selected == true;
            dependentItems.ForEach(x => x.Selected = selected);
            RaiseItemUpdated(item);
            RaiseListUpdated();
            busy = false;
            parents.Clear();
        }
        void IterateChildren(MultiQueryItem item, List<MultiQueryItem> dependentItems) {
            // Placeholders are excluded, and Contains keeps each descendant in the list once.
            List<MultiQueryItem> children = Items.Where(x => x.ParentId == item.Id && !string.IsNullOrEmpty(x.Name)).ToList();
            children.ForEach(x => {
                if(!dependentItems.Contains(x))
                    dependentItems.Add(x);
                IterateChildren(x, dependentItems);
            });
        }
        void IterateParents(MultiQueryItem item, List<MultiQueryItem> dependentItems) {
            // Walks the ParentId chain up to a row whose ParentId matches no Id; SingleOrDefault
            // throws if two rows share an Id.
            MultiQueryItem parent = Items.SingleOrDefault(x => x.Id == item.ParentId);
            if(parent == null)
                return;
            if(!dependentItems.Contains(parent))
                dependentItems.Add(parent);
            IterateParents(parent, dependentItems);
        }
        void OnInnerListChanged(object sender, ListChangedEventArgs e) {
            // Translates BindingList notifications into changes to Items; change types other than
            // the four handled below are ignored.
            switch(e.ListChangedType) {
                default: return;
                case ListChangedType.Reset:
                    UpdateItemsSource();
                    return;
                case ListChangedType.ItemAdded:
                    // The added row also becomes SelectedItem.
                    MultiQueryItem innerNewItem = innerItems[e.NewIndex];
                    Items.AddNew(innerNewItem, innerItems);
                    SelectedItem = innerItems[e.NewIndex];
                    return;
                case ListChangedType.ItemDeleted:
                    // The row is looked up in Items at the index that innerItems reported.
                    Items.RemoveExisting(Items[e.NewIndex]);
                    return;
                case ListChangedType.ItemChanged:
                    Items.Update(innerItems[e.NewIndex], innerItems);
                    break;
            }
        }

        void UpdateItemsSource() {
            // ToArray snapshots the rows first because RemoveExisting changes Items; placeholder
            // rows are not removed by this step.
            foreach(MultiQueryItem removedItem in Items.Where(x => !string.IsNullOrEmpty(x.Name) && !innerItems.Contains(x)).ToArray())
                Items.RemoveExisting(removedItem);
            // Rows already present only have their placeholders pruned; new rows are inserted at
            // their source position.
            innerItems.ForEach(x => {
                if(Items.Contains(x))
                    Items.Update(x, innerItems);
                else
                    Items.AddNew(x, innerItems);
            });
        }

        #region IMultiQueryConfigurePageView
        BindingList<MultiQueryItem> IMultiQueryConfigurePageView.Items {
            get { return innerItems; }
            set {
                // Reassigning the same list is ignored, which avoids a second ListChanged
                // subscription.
                if(innerItems == value)
                    return;
                // The old list is unsubscribed before replacement, and a fresh Items collection
                // drops every row of the old list; if the new list is null, Items stays empty and
                // nothing is subscribed.
                innerItems.Do(x => x.ListChanged -= OnInnerListChanged);
                innerItems = value;
                Items = new System.Collections.ObjectModel.ObservableCollection<MultiQueryItem>();
                innerItems.Do(x => {
                    UpdateItemsSource();
                    x.ListChanged += OnInnerListChanged;
                });
            }
        }
        MasterDetailRunnerBase IMultiQueryConfigurePageView.CreateMasterDetailRunner() {
            // The runner receives the SuppressEmptyRelationsNotification option flag as a bool.
            return new MasterDetailRunner(masterDetailDialogAccessor, messageBoxAccessor, options.HasFlag(SqlWizardOptions.SuppressEmptyRelationsNotification));
        }
        DevExpress.DataAccess.UI.Wizard.QueryBuilderRunnerBase IMultiQueryConfigurePageView.CreateQueryBuilderRunner(IDBSchemaProviderEx schemaProvider, DBSchema dbSchema, SqlDataConnection connection, IParameterService parameterService) {
            return new QueryBuilderRunner(queryBuilderDialogAccessor.DoWithService, messageBoxAccessor.DoWithService, schemaProvider, dbSchema, connection, parameterService, customQueryValidator, options, displayNameProvider);
        }
        MultiQueryItem IMultiQueryConfigurePageView.GetFocusedItem() => SelectedItem;
        void IMultiQueryConfigurePageView.SetEditRelationEnabled(bool enabled) => canEditRelations = enabled;
        bool IMultiQueryConfigurePageView.ConfirmQueryExecution(IEnumerable<SqlQuery> queries) {
            // The localized prompt is followed by one bulleted line per query, e.g. queries A and
            // B add "\r\n\t• A\r\n\t• B".
            var message = DataAccessUILocalizer.GetString(DataAccessUIStringId.WizardMultiQueryConfigurePageShowConfirmationStringId) + string.Join(string.Empty, queries.Select(q => $"\r\n\t• {q.Name}"));
            // result stays false unless the message-box callback runs and returns Yes; Yes is also
            // passed as the default result.
            bool result = false;
            messageBoxAccessor.DoWithService(x => result = x.ShowMessage(message, DataAccessUILocalizerExtensions.GetString(DataAccessUIStringId.WizardTitleDatasource), MessageButton.YesNo, MessageIcon.None, MessageResult.Yes) == MessageResult.Yes);
            return result;
        }
        #endregion
    }

    /// <summary>
    /// Helpers that keep Items in step with a source list, adding or pruning placeholder rows and
    /// rolling children's checks up into the parent.
    /// </summary>
    internal static class MultiQueryItemExtensions {
        public static void Update(this System.Collections.ObjectModel.ObservableCollection<MultiQueryItem> items, MultiQueryItem item, IEnumerable<MultiQueryItem> sourceItems) {
            // A row with no actions loses its placeholder children; a row that can add queries
            // loses them only once the source list gives it a real child.
            if(item.Actions == MultiQueryItemActions.None)
                RemoveEmptyChilds(items, item.Id);
            if(item.Actions.HasFlag(MultiQueryItemActions.CanAddQuery) && item.HasChildren(sourceItems))
                RemoveEmptyChilds(items, item.Id);
        }
        public static bool HasChildren(this MultiQueryItem item, IEnumerable<MultiQueryItem> sourceItems)
            => sourceItems.Any(x => x.ParentId == item.Id);
        public static void AddNew(this System.Collections.ObjectModel.ObservableCollection<MultiQueryItem> items, MultiQueryItem item, IEnumerable<MultiQueryItem> sourceItems) {
            // The row is inserted at the position its Id has in the source list.
            items.Insert(sourceItems.IndexOf(x => x.Id == item.Id), item);
            // A row that can add queries but has no children gets a placeholder appended at the
            // end, with an empty name and unchecked, built from int.MaxValue - item.Id and
            // item.Id; for Id 3 the first value is 2147483644.
            if(item.Actions.HasFlag(MultiQueryItemActions.CanAddQuery) && !item.HasChildren(sourceItems))
                items.Insert(items.Count, new MultiQueryItem(string.Empty, false, int.MaxValue - item.Id, item.Id, MultiQueryItemActions.None));
            MultiQueryItem parent = items.SingleOrDefault(x => x.Id == item.ParentId);
            if(parent == null)
                return;
            // Once a real child exists, the parent's placeholder is removed.
            RemoveEmptyChilds(items, item.ParentId);
            var dependentItems = items.Where(x => x.ParentId == parent.Id && !string.IsNullOrEmpty(x.Name));
            // Tri-state rollup over named children: all true gives true, none true gives false, a
            // mix gives null; e.g. children true and false give null.
            parent.Selected = !dependentItems.All(x => x.Selected == true) ? (!dependentItems.Any(x => x.Selected == true) ? false : (bool?)null) : true;
        }
        public static void RemoveExisting(this System.Collections.ObjectModel.ObservableCollection<MultiQueryItem> items, MultiQueryItem item) {
            // Only direct children, placeholders included, are removed with the row; deeper
            // descendants stay in Items.
            List<MultiQueryItem> dependentItems = items.Where(x => x.ParentId == item.Id).ToList();
            dependentItems.ForEach(x => items.Remove(x));
            items.Remove(item);
            MultiQueryItem parent = items.SingleOrDefault(x => x.Id == item.ParentId);
            if(parent == null)
                return;
            IEnumerable<MultiQueryItem> parentDependetItems = items.Where(x => x.ParentId == parent.Id && !string.IsNullOrEmpty(x.Name));
            // Same rollup as in AddNew, except that a parent left with no named children becomes
            // false.
            parent.Selected = !parentDependetItems.Any() ? false : (!parentDependetItems.All(x => x.Selected == true) ? (!parentDependetItems.Any(x => x.Selected == true) ? false : (bool?)null) : true);

        }
        static void RemoveEmptyChilds(System.Collections.ObjectModel.ObservableCollection<MultiQueryItem> items, int rootId) {
            // ToArray lets rows be removed while iterating over the snapshot.
            foreach(MultiQueryItem emptyItem in items.Where(x => x.ParentId == rootId && string.IsNullOrEmpty(x.Name)).ToArray())
                items.Remove(emptyItem);
        }
    }
}
