/*
 * Mirrors a query builder view model's selection list into diagram-ready collections. Top-level
 * selection items (Parent -1) become Tables, the other items become columns of their parent table,
 * and each column's joins become Connectors. Setting Model subscribes to the select node's events
 * and list changes and rebuilds local state. selectionItemsData is kept index-aligned with
 * Selection, and the joins dictionary tracks each column's JoinedTo list so connectors can be
 * dropped on a reset. Commands forward user actions to the view model, and its confirmation and
 * warning requests are answered through template-supplied message-box and join-editor dialog
 * services.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Data;
using DevExpress.DataAccess.Localization;
using DevExpress.DataAccess.Native.DataFederation.QueryBuilder;
using DevExpress.DataAccess.Native.Sql.QueryBuilder;
using DevExpress.DataAccess.Sql;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.POCO;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.DataAccess.Native.Editors;
using DevExpress.Garsator.DataAccess.Native.QueryBuilder;
using DevExpress.Garsator.Diagram;
using SelectionItemData = DevExpress.DataAccess.Native.DataFederation.QueryBuilder.SelectionItemData;
using QueryBuilderViewModel = DevExpress.DataAccess.Native.DataFederation.QueryBuilder.QueryBuilderViewModel;

namespace DevExpress.Garsator.DataAccess.Native.DataFederation {
    /// <summary>
    /// The control registers itself as the inherited attached QueryBuilder value, so elements
    /// inside its template can reach it through GetQueryBuilder.
    /// </summary>
    class QueryBuilderControl : Control<QueryBuilderControl>, IQueryBuilderUI {
        /// <summary>
        /// Holds the name of SelectionItemData.Selected, taken from the expression rather than a
        /// literal. OnItemPropertyChanged compares incoming property names against it.
        /// </summary>
        static readonly string SelectedPropertyName = ExpressionHelper.GetPropertyName((SelectionItemData x) => x.Selected);
        /// <summary>
        /// Holds one entry per Selection item, in the same order. Every entry has its
        /// PropertyChanged subscribed, and column entries also have their JoinedTo list tracked in
        /// joins.
        /// </summary>
        readonly Collection<SelectionItemData> selectionItemsData = new Collection<SelectionItemData>();
        /// <summary>
        /// Maps each column's JoinedTo list to a snapshot of the joins seen on it. On Reset the
        /// list no longer holds the removed joins, so this snapshot is the only way to find which
        /// connectors came from it.
        /// </summary>
        readonly IDictionary<BindingList<Join>, ICollection<Join>> joins = new Dictionary<BindingList<Join>, ICollection<Join>>();
        /// <summary>
        /// Guards against a feedback loop. While OnModelChanged copies the model's type into
        /// QueryNodeType, OnQueryNodeTypeChanged must not call SwitchQueryType back on the model.
        /// </summary>
        readonly Locker queryNodeLocker = new Locker();
        /// <summary>
        /// Set from the template in OnApplyTemplate; it is null if the template has no such part or
        /// the part is not a DiagramControl.
        /// </summary>
        DiagramControl diagramControl;

        const string PART_DiagramControl = "PART_DiagramControl";

        public static readonly DependencyProperty QueryBuilderProperty;

        static readonly DependencyPropertyKey QueryBuilderPropertyKey;

        public static readonly DependencyProperty ModelProperty;

        public static readonly DependencyProperty ColumnDataItemsProperty;

        static readonly DependencyPropertyKey ColumnDataItemsPropertyKey;

        public static readonly DependencyProperty SelectedAvailableItemProperty;

        public static readonly DependencyProperty QueryNodeTypeProperty;

        public static readonly DependencyProperty TablesProperty;

        static readonly DependencyPropertyKey TablesPropertyKey;

        public static readonly DependencyProperty ConnectorsProperty;

        static readonly DependencyPropertyKey ConnectorsPropertyKey;

        public static readonly DependencyProperty JoinEditorDialogServiceTemplateProperty;

        /// <summary>
        /// Produced by RegisterServiceTemplateProperty and invoked with the control and an action
        /// that receives the dialog service built from JoinEditorDialogServiceTemplate.
        /// </summary>
        static readonly Action<QueryBuilderControl, Action<IDialogService>> JoinEditorDialogServiceAccessor;

        public static readonly DependencyProperty MessageBoxServiceTemplateProperty;

        static readonly Action<QueryBuilderControl, Action<IMessageBoxService>> MessageBoxServiceAccessor;

        IJoinEditorDialogAccessor joinEditorDialogAccessor;

        IMessageBoxAccessor messageBoxAccessor;

        public ICommand<AvailableItemData> AddSelectedItemCommand { get; }

        public ICommand<string> RemoveTableCommand { get; }

        public ICommand<Connection> EditRelationCommand { get; }

        public ICommand<int[]> SelectItemsCommand { get; }

        public ICommand<int[]> DeselectItemsCommand { get; }

        /// <summary>
        /// Registers every dependency property once per type. Model and QueryNodeType get change
        /// callbacks, and QueryBuilder is registered with Inherits so its value flows down the
        /// element tree.
        /// </summary>
        static QueryBuilderControl() {
            DependencyPropertyRegistrator<QueryBuilderControl>
                .New()
                .Register((QueryBuilderControl d) => d.Model, out ModelProperty, default(IQueryBuilderUIViewModel), (d, o, n) => d.OnModelChanged(o, n))
                .Register(d => d.SelectedAvailableItem, out SelectedAvailableItemProperty, default(AvailableItemData), d => d.OnSelectedAvailableItemChanged())
                .RegisterAttachedReadOnly((DependencyObject d) => GetQueryBuilder(d), out QueryBuilderPropertyKey, out QueryBuilderProperty, default(QueryBuilderControl), FrameworkPropertyMetadataOptions.Inherits)
                .RegisterServiceTemplateProperty(d => d.JoinEditorDialogServiceTemplate, out JoinEditorDialogServiceTemplateProperty, out JoinEditorDialogServiceAccessor)
                .RegisterServiceTemplateProperty(d => d.MessageBoxServiceTemplate, out MessageBoxServiceTemplateProperty, out MessageBoxServiceAccessor)
                .RegisterReadOnly(d => d.ColumnDataItems, out ColumnDataItemsPropertyKey, out ColumnDataItemsProperty, default(IEnumerable<ColumnLookUpDataItem>))
                .RegisterReadOnly(d => d.Tables, out TablesPropertyKey, out TablesProperty, default(ObservableCollection<QueryBuilderTable>))
                .RegisterReadOnly(d => d.Connectors, out ConnectorsPropertyKey, out ConnectorsProperty, default(ObservableCollection<QueryBuilderColumnsConnector>))
                .Register(d => d.QueryNodeType, out QueryNodeTypeProperty, default(QueryNodeType), d => d.OnQueryNodeTypeChanged());
        }
        /// <summary>
        /// Runs when QueryNodeType changes from outside the locker. Unsubscribe must run before
        /// SwitchQueryType, because the switch replaces Model.QueryNodeViewModel and the old node
        /// could no longer be reached afterward. If the new node is a select node, the tables and
        /// connectors are rebuilt from it.
        /// </summary>
        void OnQueryNodeTypeChanged() {
            queryNodeLocker.DoLockedActionIfNotLocked(() => {
                Unsubscribe(Model.QueryNodeViewModel);
                Model.SwitchQueryType(QueryNodeType);
                Subscribe(Model.QueryNodeViewModel);
                // Do runs InitializeSelectionNode only when the node is a SelectNodeViewModel; for
                // other node types, Tables and Connectors keep their previous contents.
                SelectNodeViewModel.Do(InitializeSelectionNode);
            });
        }

        /// <summary>
        /// Creates the commands and the empty Tables and Connectors collections before any model
        /// arrives, since InitializeSelectionNode clears them and AddItem appends to them.
        /// </summary>
        public QueryBuilderControl() {
            SetQueryBuilder(this, this);
            AddSelectedItemCommand = DelegateCommandFactory.Create<AvailableItemData>(AddSelectedItem, CanAddSelectedItem);
            RemoveTableCommand = DelegateCommandFactory.Create<string>(RemoveTable);
            EditRelationCommand = DelegateCommandFactory.Create<Connection>(x => {
            });
            SelectItemsCommand = DelegateCommandFactory.Create<int[]>(SelectItems);
            DeselectItemsCommand = DelegateCommandFactory.Create<int[]>(DeselectItems);
            Tables = new ObservableCollection<QueryBuilderTable>();
            Connectors = new ObservableCollection<QueryBuilderColumnsConnector>();
            // Wraps the service methods so the view model can reach the dialog and message box
            // only through IQueryBuilderUI.
            joinEditorDialogAccessor = new JoinEditorDialogAccessor(DoWithJoinEditorDialogService);
            messageBoxAccessor = new MessageBoxAccessor(DoWithMessageBoxService);
        }

        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
            // The base call applies the template first; only after it returns can GetTemplateChild
            // find the named part.
            diagramControl = GetTemplateChild(PART_DiagramControl) as DiagramControl;
        }

        /// <summary>
        /// Null when no model is set or its node is not a QueryNodeViewModel.
        /// </summary>
        public QueryNodeViewModel QueryNodeViewModel { get { return Model?.QueryNodeViewModel as QueryNodeViewModel; } }

        /// <summary>
        /// Null for non-select nodes. Most handlers and commands below dereference it without a
        /// check, so they assume a select node is active.
        /// </summary>
        SelectNodeViewModel SelectNodeViewModel { get { return QueryNodeViewModel as SelectNodeViewModel; } }

        public IQueryBuilderUIViewModel Model {
            get { return (QueryBuilderViewModel)GetValue(ModelProperty); }
            set { SetValue(ModelProperty, value); }
        }

        public ObservableCollection<QueryBuilderTable> Tables {
            get { return (ObservableCollection<QueryBuilderTable>)GetValue(TablesProperty); }
            private set { SetValue(TablesPropertyKey, value); }
        }

        public ObservableCollection<QueryBuilderColumnsConnector> Connectors {
            get { return (ObservableCollection<QueryBuilderColumnsConnector>)GetValue(ConnectorsProperty); }
            private set { SetValue(ConnectorsPropertyKey, value); }
        }

        public AvailableItemData SelectedAvailableItem {
            get { return (AvailableItemData)GetValue(SelectedAvailableItemProperty); }
            set { SetValue(SelectedAvailableItemProperty, value); }
        }

        public IEnumerable<ColumnLookUpDataItem> ColumnDataItems {
            get { return (IEnumerable<ColumnLookUpDataItem>)GetValue(ColumnDataItemsProperty); }
            private set { SetValue(ColumnDataItemsPropertyKey, value); }
        }

        public QueryNodeType QueryNodeType {
            get { return (QueryNodeType)GetValue(QueryNodeTypeProperty); }
            set { SetValue(QueryNodeTypeProperty, value); }
        }

        void OnSelectedAvailableItemChanged() {
            AvailableItemData selectedAvailableItem = SelectedAvailableItem;
        }

        /// <summary>
        /// Reads the inherited attached value, so any descendant of this control gets the control
        /// itself.
        /// </summary>
        public static QueryBuilderControl GetQueryBuilder(DependencyObject obj) {
            return (QueryBuilderControl)obj.GetValue(QueryBuilderProperty);
        }
        /// <summary>
        /// Private because the property key is private; the only call sets the control as its own
        /// value.
        /// </summary>
        static void SetQueryBuilder(DependencyObject obj, QueryBuilderControl queryBuilder) {
            obj.SetValue(QueryBuilderPropertyKey, queryBuilder);
        }
        /// <summary>
        /// Runs the action with the service created from JoinEditorDialogServiceTemplate.
        /// </summary>
        public void DoWithJoinEditorDialogService(Action<IDialogService> action) {
            JoinEditorDialogServiceAccessor(this, action);
        }

        public DataTemplate JoinEditorDialogServiceTemplate {
            get { return (DataTemplate)GetValue(JoinEditorDialogServiceTemplateProperty); }
            set { SetValue(JoinEditorDialogServiceTemplateProperty, value); }
        }

        /// <summary>
        /// Runs the action with the service created from MessageBoxServiceTemplate.
        /// </summary>
        public void DoWithMessageBoxService(Action<IMessageBoxService> action) {
            MessageBoxServiceAccessor(this, action);
        }

        public DataTemplate MessageBoxServiceTemplate {
            get { return (DataTemplate)GetValue(MessageBoxServiceTemplateProperty); }
            set { SetValue(MessageBoxServiceTemplateProperty, value); }
        }

        IJoinEditorDialogAccessor IQueryBuilderUI.JoinEditorDialogAccessor { get { return joinEditorDialogAccessor; } }

        IMessageBoxAccessor IQueryBuilderUI.MessageBoxAccessor { get { return messageBoxAccessor; } }

        /// <summary>
        /// Handles a model swap in a fixed order: detach handlers from the old node, then copy the
        /// new node's type under the locker. It then rebuilds tables and connectors for a select
        /// node, subscribes, and picks the first available item. ColumnDataItems is recomputed even
        /// when the new value is null, giving an empty list.
        /// </summary>
        void OnModelChanged(IQueryBuilderUIViewModel oldValue, IQueryBuilderUIViewModel newValue) {
            // The casts only run when the old model still holds a SelectNodeViewModel.
            oldValue.Do(model => {
                Unsubscribe(model.QueryNodeViewModel);
                if(oldValue.QueryNodeViewModel is SelectNodeViewModel) {
                    ((SelectNodeViewModel)oldValue.QueryNodeViewModel).AfterUpdate -= OnAfterUpdate;
                    ((SelectNodeViewModel)oldValue.QueryNodeViewModel).Selection.ListChanged -= OnSelectionChanged;
                    ((SelectNodeViewModel)oldValue.QueryNodeViewModel).RequestJoinEditor -= OnRequestJoinEditor;
                    ((SelectNodeViewModel)oldValue.QueryNodeViewModel).CircularRelationWarning -= OnCircularRelationWarning;
                    ((SelectNodeViewModel)oldValue.QueryNodeViewModel).RelationUpdatingConfirmation -= OnRelationUpdating;
                    ((SelectNodeViewModel)oldValue.QueryNodeViewModel).TablesRemovingConfirmation -= OnTableRemoving;
                }
            });

            newValue.Do(model => {
                // The locker is held so that setting QueryNodeType does not switch the model's
                // query type again.
                queryNodeLocker.DoLockedAction(() => QueryNodeType = model.QueryNodeViewModel.QueryNodeType);
                (model.QueryNodeViewModel as SelectNodeViewModel).Do(InitializeSelectionNode);
                Subscribe(newValue.QueryNodeViewModel);
                // FirstOrDefault leaves the selection null when Available is empty.
                SelectedAvailableItem = Model.Available.FirstOrDefault();
            });

            ColumnDataItems = CreateColumnsData();
        }
        /// <summary>
        /// Discards the old mirror and rebuilds it from the node's Selection in order. Old items
        /// are unsubscribed, and old columns (Parent not -1) also lose their JoinedTo tracking.
        /// Then each item is added and connectors are created for each of its joins.
        /// </summary>
        void InitializeSelectionNode(SelectNodeViewModel selectModel) {
            var selection = selectModel.Selection;

            foreach(var oldItem in selectionItemsData) {
                UnsubscribeFromSelectionItemData(oldItem);
                // Only columns had a JoinedTo subscription and a joins entry, so tables are
                // skipped here.
                if(oldItem.Parent != -1)
                    OnSelectionColumnDataRemoved(oldItem);
            }
            selectionItemsData.Clear();
            Tables.Clear();
            Connectors.Clear();
            foreach(var item in selection) {
                AddItem(item);
                foreach(var join in item.JoinedTo) {
                    AddConnectors(join);
                }
            }
        }

        /// <summary>
        /// Only SelectNodeViewModel instances get handlers; other node types are ignored. Each call
        /// must be matched by Unsubscribe on the same instance, or handlers stay attached to a node
        /// the control no longer shows.
        /// </summary>
        void Subscribe(IQueryNodeViewModel queryNodeViewModel) {
            var sel = queryNodeViewModel as SelectNodeViewModel;
            if(sel != null) {
                sel.AfterUpdate += OnAfterUpdate;
                sel.Selection.ListChanged += OnSelectionChanged;

                sel.RequestJoinEditor += OnRequestJoinEditor;
                sel.CircularRelationWarning += OnCircularRelationWarning;
                sel.RelationUpdatingConfirmation += OnRelationUpdating;
                sel.TablesRemovingConfirmation += OnTableRemoving;
            }
        }
        void Unsubscribe(IQueryNodeViewModel queryNodeViewModel) {
            var sel = queryNodeViewModel as SelectNodeViewModel;
            if(sel != null) {
                sel.AfterUpdate -= OnAfterUpdate;
                sel.Selection.ListChanged -= OnSelectionChanged;

                sel.RequestJoinEditor -= OnRequestJoinEditor;
                sel.CircularRelationWarning -= OnCircularRelationWarning;
                sel.RelationUpdatingConfirmation -= OnRelationUpdating;
                sel.TablesRemovingConfirmation -= OnTableRemoving;
            }
        }

        /// <summary>
        /// Answers synchronously. Confirmed is true only when the user presses OK in the message
        /// box.
        /// </summary>
        void OnTableRemoving(object sender, TablesRemovingConfirmationEventArgs e) {
            e.Confirmed = ConfirmTablesRemoving(e.TableNames);
        }
        void OnRelationUpdating(object sender, RelationUpdatingConfirmationEventArgs e) {
            e.Confirmed = ConfirmJoinTypeUpdating(e.ParentTableName, e.NestedTableName);
        }
        void OnCircularRelationWarning(object sender, CircularRelationWarningEventArgs e) {
            CircularRelationWarning(e.ParentTableName, e.ParentColumnName, e.NestedTableName, e.NestedColumnName);
        }
        /// <summary>
        /// Gives the view model a fresh editor view for each request.
        /// </summary>
        void OnRequestJoinEditor(object sender, RequestJoinEditorEventArgs e) {
            e.JoinEditor = CreateJoinEditorView();
        }

        /// <summary>
        /// Builds the column lookup list by walking tables (Parent -1) in Selection order and, for
        /// each, the items whose Parent equals that table's Id. For example, Selection [Orders Id
        /// 1, OrderId Parent 1, Customers Id 3, Name Parent 3] yields (Orders, OrderId) then
        /// (Customers, Name). The list is empty when no select node is active.
        /// </summary>
        IEnumerable<ColumnLookUpDataItem> CreateColumnsData()
        {
            List<ColumnLookUpDataItem> items = new List<ColumnLookUpDataItem>();
            if (SelectNodeViewModel != null)
            {
                foreach (var tableNode in SelectNodeViewModel.Selection.Where(node => node.Parent == -1))
                {
                    var tableName = tableNode.Name;
                    foreach (var columnNode in SelectNodeViewModel.Selection.Where(node => node.Parent == tableNode.Id))
                    {
                        items.Add(new ColumnLookUpDataItem(tableName, columnNode.Name, TryGetDisplayName(tableName, columnNode.Name)));
                    }
                
                }
            }
            return items;
        }
        /// <summary>
        /// Only ItemAdded and ItemDeleted are handled; other list change types leave Tables and
        /// selectionItemsData untouched.
        /// </summary>
        void OnSelectionChanged(object sender, ListChangedEventArgs e) {
            switch(e.ListChangedType) {
                case ListChangedType.ItemAdded:
                    // NewIndex is the position where the item now sits in Selection, so the new
                    // row is read straight from the list.
                    AddItem(SelectNodeViewModel.Selection[e.NewIndex]);
                    break;
                case ListChangedType.ItemDeleted:
                    // selectionItemsData is kept in the same order as Selection, so it mirrors
                    // its indices. By the time ItemDeleted arrives, the row is already gone from
                    // Selection, so the removed item can only be read from this local copy.
                    RemoveItem(selectionItemsData[e.NewIndex]);
                    break;
            }
        }
        /// <summary>
        /// Rebuilds the whole lookup list after each update rather than patching it.
        /// </summary>
        void OnAfterUpdate(object sender, System.EventArgs e) {
            ColumnDataItems = CreateColumnsData();

        }
        /// <summary>
        /// Inserts the item at its Selection index to keep the two lists aligned. A column needs
        /// its parent table already in Tables, since Single throws otherwise, so a table must be
        /// added before its columns. A named column uses the provider's display name or falls back
        /// to its own name; an unnamed one gets the localized new-column title.
        /// </summary>
        void AddItem(SelectionItemData item) {
            SubscribeOnSelectionItemData(item);
            selectionItemsData.Insert(SelectNodeViewModel.Selection.IndexOf(item), item);

            if(item.Parent == -1) {
                Tables.Add(QueryBuilderTable.Create(item));
            } else {
                var table = Tables.Single(x => x.Id == item.Parent);
                var displayName = item.Name != null
                    ? TryGetDisplayName(table.Name, item.Name) ?? item.Name
                    : DataAccessLocalizer.GetString(DataAccessStringId.DiagramDesignerNewColumnTitle);
                table.Columns.Add(QueryBuilderColumn.Create(item, displayName ?? item.Name));
                OnSelectionColumnDataAdded(item);
            }
            
        }

        /// <summary>
        /// Returns null when the model does not implement IDisplayNameProvider, and callers then
        /// fall back to the raw name.
        /// </summary>
        private string TryGetDisplayName(string tableName, string columnName)
        {
            if (Model is IDisplayNameProvider provider)
                return provider.GetFieldDisplayName(new[] { tableName, columnName });
            return null;
        }

        /// <summary>
        /// Removes the local entry and its PropertyChanged handler. A table also has its
        /// QueryBuilderTable removed from Tables, where Single throws unless exactly one matches. A
        /// column only has its JoinedTo tracking detached.
        /// </summary>
        void RemoveItem(SelectionItemData item) {
            UnsubscribeFromSelectionItemData(item);
            selectionItemsData.Remove(item);

            if(item.Parent != -1) {
                OnSelectionColumnDataRemoved(item);
            } else {
                Tables.Remove(Tables.Single(x => x.Id == item.Id));
            }
        }
        void SubscribeOnSelectionItemData(SelectionItemData item) {
            item.PropertyChanged += OnItemPropertyChanged;
        }
        void UnsubscribeFromSelectionItemData(SelectionItemData item) {
            item.PropertyChanged -= OnItemPropertyChanged;
        }

        /// <summary>
        /// Subscribes to the column's JoinedTo list and snapshots its current joins. Dictionary.Add
        /// throws if the same list is already tracked, so a column must not be added twice without
        /// an intervening removal.
        /// </summary>
        void OnSelectionColumnDataAdded(SelectionItemData column) {
            column.JoinedTo.ListChanged += OnJoinedToListChanged;

            var j = new Collection<Join>();
            foreach(var join in column.JoinedTo) {
                j.Add(join);
            }

            joins.Add(column.JoinedTo, j);
        }
        /// <summary>
        /// Reverses OnSelectionColumnDataAdded: drops the snapshot and stops listening to the list.
        /// </summary>
        void OnSelectionColumnDataRemoved(SelectionItemData column) {
            joins.Remove(column.JoinedTo);
            column.JoinedTo.ListChanged -= OnJoinedToListChanged;
        }
        /// <summary>
        /// Finds the owning item by reference to its JoinedTo list; Single throws if no tracked
        /// item, or more than one, owns it. ItemAdded builds connectors and extends the snapshot.
        /// Reset removes every connector whose Join equals a snapshot join under
        /// Join.EqualityComparer, then empties the snapshot. Other change types return without
        /// effect.
        /// </summary>
        void OnJoinedToListChanged(object sender, ListChangedEventArgs e) {
            var joinList = (BindingList<Join>)sender;
            var selectionItem = selectionItemsData.Single(x => ReferenceEquals(x.JoinedTo, joinList));
            var column = FindColumnBySelectionItemData(selectionItem);
            switch(e.ListChangedType) {
                default:
                    return;
                
                case ListChangedType.ItemAdded:
                    AddConnectors(joinList[e.NewIndex]);
                    joins[joinList].Add(joinList[e.NewIndex]);
                    break;
                case ListChangedType.Reset:
                    var cachedJoins = joins[joinList];
                    // Iterates a copy because Connectors is modified inside the loop.
                    foreach(var connector in Connectors.ToArray()) {
                        if(cachedJoins.Any(x => Join.EqualityComparer.Equals(x, connector.Join))) {
                            Connectors.Remove(connector);
                        }
                    }
                    cachedJoins.Clear();
                    break;
                case ListChangedType.ItemDeleted:
                    break;
            }
        }
        /// <summary>
        /// Creates one connector per key column pair of the join. Both ends are resolved by the
        /// table's ActualName and column name in Selection. A pair is skipped when either end is
        /// not selected, or when Connectors already contains an equal connector. Example: a join
        /// Orders to Customers keyed on (CustomerId, Id) yields one connector from the Id of
        /// Orders.CustomerId to the Id of Customers.Id.
        /// </summary>
        void AddConnectors(Join join) {
            foreach(var columnInfo in join.KeyColumns) {
                var parentKeyColumn = SelectNodeViewModel.Selection.FindColumnItem(join.Parent.ActualName, columnInfo.ParentKeyColumn);
                var nestedKeyColumn = SelectNodeViewModel.Selection.FindColumnItem(join.Nested.ActualName, columnInfo.NestedKeyColumn);

                if(parentKeyColumn != null && nestedKeyColumn != null) {
                    var connector = new QueryBuilderColumnsConnector(parentKeyColumn.Id, nestedKeyColumn.Id);
                    if(!Connectors.Contains(connector)) {
                        // The join is attached only to a connector that is actually added.
                        connector.EnsureJoin(join);
                        Connectors.Add(connector);
                    }
                }
            }
        }

        /// <summary>
        /// Only Selected changes are relayed. A column change raises Selected on both the column
        /// and its owning table, so both visuals refresh.
        /// </summary>
        void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e) {
            var item = (SelectionItemData)sender;
            if(e.PropertyName == SelectedPropertyName) {
                if(item.Parent == -1) {
                    FindTableBySelectionItemData(item).RaisePropertyChanged(x => x.Selected);
                } else {
                    FindColumnBySelectionItemData(item).RaisePropertyChanged(x => x.Selected);
                    FindTableBySelectionItemData(item).RaisePropertyChanged(x => x.Selected);
                }
            }
        }

        /// <summary>
        /// Searches by the item's own Id for a table and by Parent for a column; returns null when
        /// no table matches.
        /// </summary>
        QueryBuilderTable FindTableBySelectionItemData(SelectionItemData itemData) {
            var searchId = itemData.Parent == -1 ? itemData.Id : itemData.Parent;
            foreach(var table in Tables) {
                if(table.Id == searchId) {
                    return table;
                }
            }
            return null;
        }
        /// <summary>
        /// Matches columns by reference to their item data and returns null when none match.
        /// </summary>
        QueryBuilderColumn FindColumnBySelectionItemData(SelectionItemData itemData) {
            foreach(var table in Tables) {
                foreach(var column in table.Columns) {
                    if(ReferenceEquals(column.ColumnItemData, itemData))
                        return (QueryBuilderColumn)column;
                }
            }
            return null;
        }

        /// <summary>
        /// Only asks the view model to add the table. The resulting Selection change reaches
        /// AddItem through OnSelectionChanged.
        /// </summary>
        void AddSelectedItem(AvailableItemData data) {
            QueryNodeViewModel.AddTable(data.Source, data.Name);
        }
        /// <summary>
        /// Enables the command only for items whose Type includes the Table flag.
        /// </summary>
        bool CanAddSelectedItem(AvailableItemData data) {
            return data.Type.HasFlag(QueryItemType.Table);
        }
        /// <summary>
        /// Looks up the top-level item with this name; Single throws if none or several match. Its
        /// Source and Name are passed to the view model.
        /// </summary>
        void RemoveTable(string tableName) {
            var tableToRemoveSelectionItemData = SelectNodeViewModel.Selection.Single(x => x.Name == tableName && x.Parent == -1);
            QueryNodeViewModel.RemoveTable(tableToRemoveSelectionItemData.Source, tableToRemoveSelectionItemData.Name);
        }

        /// <summary>
        /// Passes the relation straight to the select node; this and the edit and remove methods
        /// below require one to be active.
        /// </summary>
        public void AddRelation(string parentTableName, string parentColumnName, string nestedTableName, string nestedColumnName) {
            SelectNodeViewModel.AddRelation(parentTableName, parentColumnName, nestedTableName, nestedColumnName);
        }
        public void EditRelation(string parentTableName, string parentColumnName, string nestedTableName, string nestedColumnName) {
            SelectNodeViewModel.EditRelation(parentTableName, parentColumnName, nestedTableName,
                nestedColumnName);
        }
        public void RemoveRelation(string parentTableName, string parentColumnName, string nestedTableName, string nestedColumnName) {
            SelectNodeViewModel.RemoveRelation(parentTableName, parentColumnName, nestedTableName, nestedColumnName);
        }

        /// <summary>
        /// Builds a new join editor that lets the user add and remove items, bound to the shared
        /// dialog accessor.
        /// </summary>
        IJoinEditorView CreateJoinEditorView() {
            return new JoinEditorView(joinEditorDialogAccessor, null) {
                AllowRemoveItems = true,
                AllowAddItems = true
            };
        }
        /// <summary>
        /// Lists each table on its own tab-indented bullet line; for ["A", "B"] the inserted text
        /// is "\t• A,\n\t• B.\n". The result stays false unless the service runs the action and the
        /// user picks OK.
        /// </summary>
        bool ConfirmTablesRemoving(IEnumerable<string> tables) {
            bool confirm = false;
            string message = 
                string.Format(
                    DevExpress.DataAccess.UI.Localization.DataAccessUILocalizer.GetString(DevExpress.DataAccess.UI.Localization.DataAccessUIStringId.FieldsRemovingConfirmationMessage),
                    string.Join(",\n", tables.Select(x => string.Format("\t• {0}", x))) + ".\n");
            messageBoxAccessor.DoWithService(dialog => {
                if(dialog.ShowMessage(message, DevExpress.DataAccess.UI.Localization.DataAccessUILocalizer.GetString(DevExpress.DataAccess.UI.Localization.DataAccessUIStringId.ConfirmationMessageBoxCaption), MessageButton.OKCancel) == MessageResult.OK) {
                    confirm = true;
                }
            });

            return confirm;
        }

        bool ConfirmJoinTypeUpdating(string parentTableName, string nestedTableName) {
            bool confirm = false;
            return confirm;
        }

        /// <summary>
        /// Turns each id into table and column names: a table passes a null column name, and a
        /// column looks up its parent table's name. Ids with no Selection item are ignored, and the
        /// view model applies the change.
        /// </summary>
        protected virtual void SelectItems(int[] ids) {
            var data = SelectNodeViewModel.Selection
                .Where(item => ids.Any(x => x == item.Id));
            foreach(var item in data) {
                string tableName;
                string columnName = null;
                if(item.Parent == -1) {
                    tableName = item.Name;
                } else {
                    tableName = SelectNodeViewModel.Selection.Single(x => x.Id == item.Parent).Name;
                    columnName = item.Name;
                }

                SelectNodeViewModel.SetColumnSelected(tableName, columnName, true);
            }
        }
        /// <summary>
        /// Clears Selected directly on the items. This raises PropertyChanged, which
        /// OnItemPropertyChanged relays to the diagram.
        /// </summary>
        protected virtual void DeselectItems(int[] ids) {
            var data = SelectNodeViewModel.Selection
                .Where(item => ids.Any(x => x == item.Id));
            foreach(var item in data) {
                item.Selected = false;
            }
        }

        /// <summary>
        /// Shows an OK-only message built from the four names, under the confirmation caption.
        /// </summary>
        void CircularRelationWarning(string parentTableName, string parentColumnName, string nestedTableName, string nestedColumnName) {
            DoWithMessageBoxService(dialog => {
                string message = string.Format(DevExpress.DataAccess.UI.Localization.DataAccessUILocalizer.GetString(DevExpress.DataAccess.UI.Localization.DataAccessUIStringId.CircularRelationWarningMessageFormat), parentTableName, parentColumnName, nestedTableName, nestedColumnName);
                dialog.ShowMessage(message, DevExpress.DataAccess.UI.Localization.DataAccessUILocalizer.GetString(DevExpress.DataAccess.UI.Localization.DataAccessUIStringId.ConfirmationMessageBoxCaption), MessageButton.OK);
            });
        }
    }
}
