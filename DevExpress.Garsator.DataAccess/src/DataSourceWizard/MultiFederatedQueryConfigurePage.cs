/*
 * Backs the step that lists the queries of a federated data source as a tree, where each item
 * points to its parent through ParentId. The wizard side assigns a BindingList through the view
 * interface. The page mirrors it into the bindable Items collection and keeps the two in step by
 * index through ListChanged. User actions such as add, configure, delete and edit relations become
 * events for the presenter, with SelectedItem set first so GetFocusedItem returns the target.
 * Checking a node cascades its check state down to all named descendants.
 */
using DevExpress.DataAccess.Json;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.UI.Native.Wizard;
using DevExpress.DataAccess.UI.Wizard;
using DevExpress.DataAccess.Wizard.Presenters;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.DataAccess.Wizard.Views;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.Native;
using DevExpress.Garsator.DataAccess.Native.DataFederation;
using DevExpress.Garsator.DataAccess.Native.Editors;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
    [POCOViewModel]
    public class MultiFederatedQueryConfigurePage : WizardPageBase, IMultiFederatedQueryConfigurePageView {
        readonly IMasterDetailDialogAccessor masterDetailDialogAccessor;
        readonly IQueryBuilderDialogAccessor queryBuilderDialogAccessor;
        readonly IMessageBoxAccessor messageBoxAccessor;
        bool setEditRelationEnabled;
        /// <summary>
        /// Set while a cascade writes Selected on descendants, so the callbacks those writes
        /// trigger return early.
        /// </summary>
        bool busy;
        /// <summary>
        /// Ancestors gathered during a cascade. A check-change callback for one of them is absorbed
        /// once, and the list is cleared when the cascade ends.
        /// </summary>
        List<MultiQueryItem> parents = new List<MultiQueryItem>();
        BindingList<MultiQueryItemEx> innerItems;
        event ItemUpdatedEventHandler itemUpdated;
        event ItemUpdatedEventHandler IMultiFederatedQueryConfigurePageView.ItemUpdated {
            add { itemUpdated += value; }
            remove { itemUpdated -= value; }
        }
        void RaiseItemUpdated(MultiQueryItem item) {
            itemUpdated.Do(x => x(this, new ItemUpdatedEventArgs(item)));
        }
        event EventHandler addQuery;
        event EventHandler IMultiFederatedQueryConfigurePageView.AddQuery {
            add { addQuery += value; }
            remove { addQuery -= value; }
        }
        void RaiseAddQuery() {
            addQuery.Do(x => x(this, EventArgs.Empty));
        }
        event EventHandler configureQuery;
        event EventHandler IMultiFederatedQueryConfigurePageView.ConfigureQuery {
            add { configureQuery += value; }
            remove { configureQuery -= value; }
        }
        void RaiseConfigureQuery() {
            configureQuery.Do(x => x(this, EventArgs.Empty));
        }
        event EventHandler deleteQuery;
        event EventHandler IMultiFederatedQueryConfigurePageView.DeleteQuery {
            add { deleteQuery += value; }
            remove { deleteQuery -= value; }
        }
        void RaiseDeleteQuery() {
            deleteQuery.Do(x => x(this, EventArgs.Empty));
        }
        event EventHandler listStateUpdated;
        event EventHandler IMultiFederatedQueryConfigurePageView.ListStateUpdated {
            add { listStateUpdated += value; }
            remove { listStateUpdated -= value; }
        }
        void RaiseListStateUpdated() {
            listStateUpdated.Do(x => x(this, EventArgs.Empty));
        }
        event EventHandler editRelations;
        event EventHandler IMultiFederatedQueryConfigurePageView.EditRelations {
            add { editRelations += value; }
            remove { editRelations -= value; }
        }
        void RaiseEditRelations() {
            editRelations.Do(x => x(this, EventArgs.Empty));
        }
        public MultiFederatedQueryConfigurePage(IMasterDetailDialogAccessor masterDetailDialogAccessor, IQueryBuilderDialogAccessor queryBuilderDialogAccessor, IMessageBoxAccessor messageBoxAccessor) {
            this.masterDetailDialogAccessor = masterDetailDialogAccessor;
            this.queryBuilderDialogAccessor = queryBuilderDialogAccessor;
            this.messageBoxAccessor = messageBoxAccessor;
        }
        public virtual ObservableCollection<MultiQueryItem> Items { get; set; }
        public virtual MultiQueryItem SelectedItem { get; set; }
        /// <summary>
        /// Only items checked true count; indeterminate (null) items do not. For example, Selected
        /// values true, null, true give 2, which allows editing.
        /// </summary>
        public bool CanEditRelations() {
            if(Items != null)
                return Items.Count(x => x.Selected == true) > 1;
            return false;
        }
        public void EditRelations() {
            RaiseEditRelations();
        }
        public void AddQuery() {
            RaiseAddQuery();
        }
        /// <summary>
        /// SelectedItem is set before the events so that handlers reading GetFocusedItem see this
        /// item.
        /// </summary>
        public void DeleteQuery(MultiQueryItem item) {
            SelectedItem = item;
            RaiseDeleteQuery();
            RaiseListStateUpdated();
        }
        public void ConfigureQuery(MultiQueryItem item) {
            SelectedItem = item;
            RaiseConfigureQuery();
        }
        public override string Description => DataAccessUILocalizerExtensions.GetString(DataAccessUIStringId.MultiQueryDescription);
        public FederatedQueryBuilderRunnerBase CreateQueryBuilderRunner(IFederatedDataSourceProvider dataSourcesProvider, IExceptionHandler exceptionHandler) {
            return new QueryBuilderRunner(queryBuilderDialogAccessor, messageBoxAccessor, dataSourcesProvider);
        }
        public MultiQueryItem GetFocusedItem() {
            return SelectedItem;
        }
        public void SetEditRelationEnabled(bool enabled) {
            setEditRelationEnabled = enabled;
        }
        public DevExpress.DataAccess.Native.Sql.MasterDetail.MasterDetailRunnerBase CreateManageRelationsRunner() {
            return new MasterDetailRunner(masterDetailDialogAccessor, messageBoxAccessor, false);
        }
        /// <summary>
        /// Items without a name are ignored here, and they are also skipped when descendants are
        /// collected.
        /// </summary>
        public void OnNodeCheckedChanged(MultiQueryItem item) {
            if(string.IsNullOrEmpty(item.Name))
                return;
            // An ancestor collected by a running cascade is changing as a side effect. It is
            // removed so it is handled only once, its own parent is dropped too when that parent
            // is indeterminate, and no cascade follows.
            if(parents.Contains(item)) {
                parents.Remove(item);
                var parent = Items.SingleOrDefault(x => x.Id == item.ParentId);
                if(parent != null && parents.Contains(parent)) {
                    if(parent.Selected == null) {
                        parents.Remove(parent);
                    }
                }
                return;
            }
            // A null Selected is the indeterminate state, which has nothing to push down.
            if(item.Selected == null)
                return;

            if(busy)
                return;
            busy = true;
            // Example: A (Id 1) has children B and C, and B has child D. Checking A finds no
            // ancestors, collects B, D and C depth-first, sets all three to true, and then raises
            // ItemUpdated for A only.
            IterateParents(item, parents);
            List<MultiQueryItem> dependentItems = new List<MultiQueryItem>();
            IterateChildren(item, dependentItems);
            var selected = item.Selected == true;
            dependentItems.ForEach(x => x.Selected = selected);
            RaiseItemUpdated(item);
            RaiseListStateUpdated();
            busy = false;
            // Clearing here lets a later, unrelated callback for a former ancestor cascade
            // normally.
            parents.Clear();
        }
        /// <summary>
        /// Resyncs every inner item, updating the ones already present and adding the rest. Items
        /// found only in Items are not touched by this loop.
        /// </summary>
        void UpdateItemsSource() {
            innerItems.ForEach(x => {
                if(Items.Contains(x))
                    Items.Update(x, innerItems);
                else
                    Items.AddNew(x, innerItems);
            });
        }
        void OnInnerListChanged(object sender, ListChangedEventArgs e) {
            switch(e.ListChangedType) {
                case ListChangedType.Reset:
                    UpdateItemsSource();
                    break;
                case ListChangedType.ItemAdded:
                    // A newly added inner item is mirrored and becomes the selection.
                    var newItem = innerItems[e.NewIndex];
                    Items.AddNew(newItem, innerItems);
                    SelectedItem = innerItems[e.NewIndex];
                    break;
                case ListChangedType.ItemChanged:
                    Items.Update(innerItems[e.NewIndex], innerItems);
                    break;
                case ListChangedType.ItemDeleted:
                    // Removal uses the same index in Items, so both lists must keep their items in
                    // the same order.
                    Items.RemoveExisting(Items[e.NewIndex]);
                    break;
            }
        }
        void IterateParents(MultiQueryItem item, List<MultiQueryItem> dependentItems) {
            // SingleOrDefault throws if two items share the parent's Id. A missing parent ends the
            // walk.
            var parentItem = Items.SingleOrDefault(x => x.Id == item.ParentId);
            if(parentItem == null)
                return;
            if(!dependentItems.Contains(parentItem))
                dependentItems.Add(parentItem);
            IterateParents(parentItem, dependentItems);
        }
        void IterateChildren(MultiQueryItem item, List<MultiQueryItem> dependentItems) {
            // Walks depth-first and skips unnamed children together with their whole subtree.
            var relatedItems = Items.Where(x => x.ParentId == item.Id && !string.IsNullOrEmpty(x.Name)).ToList();
            relatedItems.ForEach(x => {
                if(!dependentItems.Contains(x)) {
                    dependentItems.Add(x);
                }
                IterateChildren(x, dependentItems);
            });
        }
        IEnumerable<MultiQueryItem> IMultiFederatedQueryConfigurePageView.Items { 
            get { return innerItems; } 
            set {
                // Assigning the same list again keeps the current Items and subscriptions.
                if(innerItems == value)
                    return;
                // The page unsubscribes from the previous list first so it can no longer change
                // Items. Do skips this when no list has been set yet.
                innerItems.Do(x => x.ListChanged -= OnInnerListChanged);
                // A non-null value of any other type throws InvalidCastException here.
                innerItems = (BindingList<MultiQueryItemEx>)value;
                Items = new ObservableCollection<MultiQueryItem>();
                // Items is rebuilt from scratch and filled from the new list before the
                // subscription, so the initial fill does not pass through OnInnerListChanged.
                innerItems.Do(x => {
                    UpdateItemsSource();
                    x.ListChanged += OnInnerListChanged;
                });
            }
        }
    }
}
