/*
 * Keeps the diagram's collections of tables and column connectors in step with the view model's
 * Selection list. When a view model is attached, each root selection entry (Parent == -1) becomes
 * a QueryBuilderTable, each child entry becomes a column on its parent table, and each column's
 * existing joins become connectors. After that, handlers on Selection, on every entry's
 * PropertyChanged and on every column's JoinedTo list forward changes to the matching table or
 * column and add or drop connectors. A private copy of the selection and a per-list record of
 * joins let removals find what was added even after the source list has already changed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Markup;
using DevExpress.DataAccess.Localization;
using DevExpress.DataAccess.Native.Sql;
using DevExpress.DataAccess.Native.Sql.QueryBuilder;
using DevExpress.DataAccess.Sql;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.POCO;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.DataAccess.Native.QueryBuilder;
using DevExpress.Garsator.Diagram;
namespace DevExpress.Garsator.DataAccess.QueryBuilder
{
    [TemplatePart(Name = PART_DiagramControl, Type = typeof(DiagramControl))]
    public class DiagramQueryBuilderView : QueryBuilderViewBase
    {
        private const string PART_DiagramControl = "PART_DiagramControl";
        /// <summary>
        /// Read-only dependency property pattern: the public field is for binding, and the private
        /// key lets only this class assign the collection.
        /// </summary>
        public static readonly DependencyProperty ItemsProperty;
        static readonly DependencyPropertyKey ItemsPropertyKey;
        public static readonly DependencyProperty ConnectorsProperty;
        static readonly DependencyPropertyKey ConnectorsPropertyKey;
        /// <summary>
        /// Member names taken from the expressions, compared against
        /// PropertyChangedEventArgs.PropertyName in OnItemPropertyChanged.
        /// </summary>
        static readonly string AggregatedPropertyName;
        static readonly string GroupedByPropertyName;
        static readonly string SortedAscPropertyName;
        static readonly string SortedDescPropertyName;
        static readonly string SelectedPropertyName;
        static DiagramQueryBuilderView()
        {
            // Registered defaults are null; each instance gets its own collections in the
            // constructor, so instances never share one default collection.
            DependencyPropertyRegistrator<DiagramQueryBuilderView>.New().RegisterReadOnly(d => d.Items, out ItemsPropertyKey, out ItemsProperty, default(ObservableCollection<QueryBuilderTable>), default(FrameworkPropertyMetadataOptions?)).RegisterReadOnly(d => d.Connectors, out ConnectorsPropertyKey, out ConnectorsProperty, default(ObservableCollection<QueryBuilderColumnsConnector>), default(FrameworkPropertyMetadataOptions?)).OverrideDefaultStyleKey();
            AggregatedPropertyName = ExpressionHelper.GetPropertyName((SelectionItemData x) => x.Aggregated);
            GroupedByPropertyName = ExpressionHelper.GetPropertyName((SelectionItemData x) => x.GroupedBy);
            SortedAscPropertyName = ExpressionHelper.GetPropertyName((SelectionItemData x) => x.SortedAsc);
            SortedDescPropertyName = ExpressionHelper.GetPropertyName((SelectionItemData x) => x.SortedDesc);
            SelectedPropertyName = ExpressionHelper.GetPropertyName((SelectionItemData x) => x.Selected);
        }
        public DiagramQueryBuilderView()
        {
            Items = new ObservableCollection<QueryBuilderTable>();
            Connectors = new ObservableCollection<QueryBuilderColumnsConnector>();
            selectionItemsData = new Collection<SelectionItemData>();
            joins = new Dictionary<BindingList<Join>, ICollection<Join>>();
        }
        public ObservableCollection<QueryBuilderTable> Items
        {
            get { return (ObservableCollection<QueryBuilderTable>)GetValue(ItemsProperty); }
            private set { SetValue(ItemsPropertyKey, value); }
        }
        public ObservableCollection<QueryBuilderColumnsConnector> Connectors
        {
            get { return (ObservableCollection<QueryBuilderColumnsConnector>)GetValue(ConnectorsProperty); }
            private set { SetValue(ConnectorsPropertyKey, value); }
        }
        /// <summary>
        /// The Selection handler is attached before the existing entries are walked; AddItem2
        /// inserts each entry into the private copy at its index in Selection, so both lists keep
        /// the same order.
        /// </summary>
        protected override void OnQueryBuilderViewModelChanged()
        {
            base.OnQueryBuilderViewModelChanged();
            if (QueryBuilderViewModel == null)
                return;
            QueryBuilderViewModel.Selection.ListChanged += OnSelectionListChanged;
            foreach (var selectionItemData in QueryBuilderViewModel.Selection)
            {
                AddItem2(selectionItemData);
                // Only joins present at attach time are drawn here; later ones arrive through
                // OnJoinedToListChanged, which OnSelectionColumnDataAdded hooks up inside
                // AddItem2.
                foreach (var join in selectionItemData.JoinedTo)
                    AddConnectors(join);
            }
        }
        void OnJoinedToListChanged(object sender, ListChangedEventArgs e)
        {
            var joinList = (BindingList<Join>)sender;
            // Single throws unless exactly one tracked entry owns this JoinedTo list; the column's
            // ForeignKey state is refreshed for every change type, including ones the switch
            // ignores.
            var column = FindColumnBySelectionItemData(selectionItemsData.Single(x => x.JoinedTo == joinList));
            column.RaisePropertyChanged(x => x.ForeignKey);
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    AddConnectors(joinList[e.NewIndex]);
                    joins[joinList].Add(joinList[e.NewIndex]);
                    break;
                case ListChangedType.Reset:
                    var joinsToRemove = joins[joinList];
                    // Iterates over a snapshot because the loop removes items from Connectors.
                    var connectors = Connectors.ToArray();
                    var removedConnectors = new List<QueryBuilderColumnsConnector>();
                    foreach (var connector in connectors)
                        if (joinsToRemove.Any(x => Join.EqualityComparer.Equals(x, connector.Join)))
                        {
                            Connectors.Remove(connector);
                            removedConnectors.Add(connector);
                        }
                    // The recorded joins are removed only after every connector has been checked,
                    // because a join with several key columns yields several connectors that share
                    // one Join.
                    foreach (var connector in removedConnectors)
                        joinsToRemove.Remove(connector.Join);
                    break;
            }
        }
        /// <summary>
        /// For ItemDeleted, e.NewIndex is the position the entry had; the private copy still holds
        /// it at that index because both lists share the same order.
        /// </summary>
        void OnSelectionListChanged(object sender, ListChangedEventArgs e)
        {
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    AddItem2(QueryBuilderViewModel.Selection[e.NewIndex]);
                    break;
                case ListChangedType.ItemDeleted:
                    RemoveItem2(selectionItemsData[e.NewIndex]);
                    break;
            }
        }
        /// <summary>
        /// Opens the diagram's editor only when the template supplied a DiagramControl.
        /// </summary>
        protected override void RenameTable(string name)
        {
            base.RenameTable(name);
            if (diagramControl == null)
                return;
            diagramControl.ShowEditor();
        }
        void AddItem2(SelectionItemData item)
        {
            SubscribeOnSelectionItemData(item);
            selectionItemsData.Insert(QueryBuilderViewModel.Selection.IndexOf(item), item);
            // Display names from the provider are used only when light mode is on and a provider
            // exists.
            bool useLightMode = QueryBuilderUI.UseLightMode && QueryBuilderUI.DisplayNameProvider != null;
            if (item.Parent == -1)
                Items.Add(QueryBuilderTable.Create(item, useLightMode ? QueryBuilderUI.DisplayNameProvider : null));
            else
            {
                // Precondition: a table for the parent must already be in Items, meaning the
                // parent entry comes first; otherwise Single throws.
                var table = Items.Single(x => x.Id == item.Parent);
                // An entry with a null Name gets the localized count-all column name; otherwise
                // the provider's display name in light mode, or the raw name.
                string name = item.Name == null ? DataAccessLocalizer.GetString(DataAccessStringId.CountAllColumnName) : (useLightMode ? QueryBuilderUI.DisplayNameProvider.GetFieldDisplayName(table.Name, item.Name) : item.Name);
                // Falls back to item.Name when the provider returns null.
                table.Columns.Add((QueryBuilderColumn)QueryBuilderColumn.Create(item, name ?? item.Name));
                OnSelectionColumnDataAdded(item);
            }
        }
        void RemoveItem2(SelectionItemData item)
        {
            UnsubscribeFromSelectionItemData(item);
            selectionItemsData.Remove(item);
            // Root entries lose their table by Id; column entries only drop their join tracking
            // and JoinedTo handler.
            if (item.Parent != -1)
                OnSelectionColumnDataRemoved(item);
            else
                Items.Remove(Items.Single(x => x.Id == item.Id));
        }
        void SubscribeOnSelectionItemData(SelectionItemData item)
        {
            item.PropertyChanged += OnItemPropertyChanged;
        }
        void UnsubscribeFromSelectionItemData(SelectionItemData item)
        {
            item.PropertyChanged -= OnItemPropertyChanged;
        }
        void OnSelectionColumnDataAdded(SelectionItemData column)
        {
            column.JoinedTo.ListChanged += OnJoinedToListChanged;
            // The joins are copied into a separate collection because on Reset the JoinedTo list
            // may already be empty, and this copy is all that remains to find the connectors to
            // remove.
            var joinCollection = new Collection<Join>();
            foreach (var x2 in column.JoinedTo)
                joinCollection.Add(x2);
            // Keyed by the list instance; Add throws if the same JoinedTo list is registered
            // twice.
            joins.Add(column.JoinedTo, joinCollection);
        }
        void OnSelectionColumnDataRemoved(SelectionItemData column)
        {
            joins.Remove(column.JoinedTo);
            column.JoinedTo.ListChanged -= OnJoinedToListChanged;
        }
        void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var item = (SelectionItemData)sender;
            if (e.PropertyName == SelectedPropertyName)
            {
                if (item.Parent == -1)
                    FindTableBySelectionItemData(item).RaisePropertyChanged(x => x.Selected);
                else
                {
                    // A column's selection change refreshes both the column and its owning table.
                    FindColumnBySelectionItemData(item).RaisePropertyChanged(x => x.Selected);
                    FindTableBySelectionItemData(item).RaisePropertyChanged(x => x.Selected);
                }
            }
            else
                if (e.PropertyName == AggregatedPropertyName)
                FindColumnBySelectionItemData(item).RaisePropertyChanged(x => x.Aggregated);
            else
                    if (e.PropertyName == GroupedByPropertyName)
                FindColumnBySelectionItemData(item).RaisePropertyChanged(x => x.GroupedBy);
            else
                        if (e.PropertyName == SortedAscPropertyName)
                FindColumnBySelectionItemData(item).RaisePropertyChanged(x => x.SortedAsc);
            else
                            if (e.PropertyName == SortedDescPropertyName)
                FindColumnBySelectionItemData(item).RaisePropertyChanged(x => x.SortedDesc);
        }
        void AddConnectors(Join join)
        {
            // One connector per key-column pair; a pair is skipped when either column is not in
            // the selection, found by table ActualName and column name.
            foreach (var relationColumn in join.KeyColumns)
            {
                var parentItemData = QueryBuilderViewModel.Selection.FindNode(join.Parent.ActualName, relationColumn.ParentKeyColumn);
                var nestedItemData = QueryBuilderViewModel.Selection.FindNode(join.Nested.ActualName, relationColumn.NestedKeyColumn);
                if (parentItemData != null && nestedItemData != null)
                {
                    var connector = new QueryBuilderColumnsConnector(parentItemData.Id, nestedItemData.Id);
                    // Only a connector that Connectors does not already contain, judged by the
                    // connector type's equality, gets the join attached and is added.
                    if (!Connectors.Contains(connector))
                    {
                        connector.EnsureJoin(join);
                        Connectors.Add(connector);
                    }
                }
            }
        }
        /// <summary>
        /// Linear scan of every column of every table, matched by reference to the entry; returns
        /// null when none matches.
        /// </summary>
        QueryBuilderColumn FindColumnBySelectionItemData(SelectionItemData itemData)
        {
            foreach (var table in Items)
            {
                foreach (var column in table.Columns)
                {
                    if (column.ColumnItemData == itemData) return (QueryBuilderColumn)column;
                }
            }
            return null;
        }
        QueryBuilderTable FindTableBySelectionItemData(SelectionItemData itemData)
        {
            // A root entry is matched by its own Id, and a column by its Parent id.
            int itemParentId = (itemData.Parent == -1) ? itemData.Id : itemData.Parent;
            foreach (var table in Items)
            {
                if (table.Id == itemParentId) return table;
            }
            return null;
        }
        /// <summary>
        /// Null until OnApplyTemplate runs, or when the template has no matching part.
        /// </summary>
        DiagramControl diagramControl;
        readonly Collection<SelectionItemData> selectionItemsData;
        /// <summary>
        /// Joins recorded per JoinedTo list, used to remove connectors on Reset.
        /// </summary>
        readonly IDictionary<BindingList<Join>, ICollection<Join>> joins;
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            this.diagramControl = GetTemplateChild(PART_DiagramControl) as DiagramControl;
        }
    }
    /// <summary>
    /// Each ProvideValue call returns a new view, so every XAML use gets its own instance.
    /// </summary>
    public class DiagramQueryBuilderViewExtension : MarkupExtension
    {
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return new DiagramQueryBuilderView();
        }
    }
}
