/*
 * Abstract WPF control that exposes commands to its template and turns them into calls on the
 * bound QueryBuilderViewModel. It also passes callbacks that show editor dialogs and message boxes
 * through QueryBuilderUI. Selection rows form a tree linked by Id and Parent: in SelectItems,
 * Parent -1 marks a table and any other value is the Id of the owning table row. QueryBuilderUI
 * must be supplied through EnsureQueryBuilderUI before any callback that shows a dialog or message
 * runs. Derived views customize behavior by overriding the virtual handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI;
using DevExpress.DataAccess.Native.Sql.QueryBuilder;
using DevExpress.Garsator.DataAccess.Native.Editors;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Data;
using DevExpress.DataAccess.UI.Localization;

namespace DevExpress.Garsator.DataAccess.QueryBuilder {
    public abstract class QueryBuilderViewBase : Control {
        public static readonly DependencyProperty QueryBuilderViewModelProperty;
        static QueryBuilderViewBase() {
            DependencyPropertyRegistrator<QueryBuilderViewBase>
                .New()
                .Register(d => d.QueryBuilderViewModel, out QueryBuilderViewModelProperty, (QueryBuilderViewModel)null, d => {
                    d.OnQueryBuilderViewModelChanged();
                })
                .OverrideDefaultStyleKey();
        }
        protected QueryBuilderViewBase() {
            // The commands are built once and stored in readonly fields, so template bindings
            // always see the same instances. Each command wraps a virtual method, so an override
            // in a derived class takes effect through the command.
            addSelectedItemCommand = DelegateCommandFactory.Create<string>(AddSelectedItem);
            removeTableCommand = DelegateCommandFactory.Create<string>(RemoveTable);
            renameTableCommand = DelegateCommandFactory.Create<string>(RenameTable);
            onEditJoinCommand = DelegateCommandFactory.Create<string>(OnEditJoin);
            joinTableCommand = DelegateCommandFactory.Create<int>(JoinTable);
            selectItemsCommand = DelegateCommandFactory.Create<int[]>(SelectItems);
            deselectItemsCommand = DelegateCommandFactory.Create<int[]>(DeselectItems);
            changeSortedAscCommand = DelegateCommandFactory.Create<int[]>(ChangeSortedAsc);
            changeSortedDescCommand = DelegateCommandFactory.Create<int[]>(ChangeSortedDesc);
            changeGroupedByCommand = DelegateCommandFactory.Create<int[]>(ChangeGroupedBy);
        }
        public QueryBuilderViewModel QueryBuilderViewModel {
            get { return (QueryBuilderViewModel)GetValue(QueryBuilderViewModelProperty); }
            set { SetValue(QueryBuilderViewModelProperty, value); }
        }
        protected virtual void OnQueryBuilderViewModelChanged() { }

        readonly ICommand<string> addSelectedItemCommand;
        readonly ICommand<string> removeTableCommand;
        readonly ICommand<string> renameTableCommand;
        readonly ICommand<string> onEditJoinCommand;
        readonly ICommand<int> joinTableCommand;
        readonly ICommand<int[]> selectItemsCommand;
        readonly ICommand<int[]> deselectItemsCommand;
        readonly ICommand<int[]> changeSortedAscCommand;
        readonly ICommand<int[]> changeSortedDescCommand;
        readonly ICommand<int[]> changeGroupedByCommand;

        public ICommand<string> AddSelectedItemCommand { get { return addSelectedItemCommand; } }
        public ICommand<string> RemoveTableCommand { get { return removeTableCommand; } }
        public ICommand<string> RenameTableCommand { get { return renameTableCommand; } }
        public ICommand<string> OnEditJoinCommand { get { return onEditJoinCommand; } }
        public ICommand<int> JoinTableCommand { get { return joinTableCommand; } }
        public ICommand<int[]> SelectItemsCommand { get { return selectItemsCommand; } }
        public ICommand<int[]> DeselectItemsCommand { get { return deselectItemsCommand; } }
        public ICommand<int[]> ChangeSortedAscCommand { get { return changeSortedAscCommand; } }
        public ICommand<int[]> ChangeSortedDescCommand { get { return changeSortedDescCommand; } }
        public ICommand<int[]> ChangeGroupedByCommand { get { return changeGroupedByCommand; } }

        /// <summary>
        /// Stays null until EnsureQueryBuilderUI runs. The editor factories, GetDisplayNameProvider
        /// and the message helpers all dereference it.
        /// </summary>
        internal IQueryBuilderUI QueryBuilderUI { get; set; }

        public void AddRelation(string parentTableName, string parentColumnName, string nestedTableName, string nestedColumnName) {
            // CircularRelationWarning is handed to the view model as the callback for reporting an
            // indirect relation between the four named columns.
            QueryBuilderViewModel.OnAddRelation(parentTableName, parentColumnName, nestedTableName, nestedColumnName, CircularRelationWarning);
        }
        public void EditRelation(string parentTableName, string parentColumnName, string nestedTableName, string nestedColumnName) {
            // The relation editor is built with adding and removing items disabled.
            // ConfirmJoinTypeUpdating lets the user approve or cancel a join type change.
            QueryBuilderViewModel.OnEditRelation(parentTableName, parentColumnName, nestedTableName, nestedColumnName, CreateRelationEditorView, ConfirmJoinTypeUpdating);
        }
        public void RemoveRelation(string parentTableName, string parentColumnName, string nestedTableName, string nestedColumnName) {
            // The view model calls ConfirmTablesRemoving with the tables it would drop, and
            // proceeds only if that returns true.
            QueryBuilderViewModel.OnRemoveRelation(parentTableName, parentColumnName, nestedTableName, nestedColumnName, ConfirmTablesRemoving);
        }
        protected virtual void AddSelectedItem(string tableName) {
            QueryBuilderViewModel.OnTableAddToSelection(tableName, CreateJoinEditorView);
        }
        protected virtual void JoinTable(int id) {
            // The row for id supplies the nested table name, and the row named by its Parent
            // supplies the parent table name. For example, {Id 5, Name "Orders", Parent 2} with
            // {Id 2, Name "Customers"} calls OnJoinWithForeignKey("Customers", "Orders"). First
            // throws if either row is missing, including when Parent is -1.
            var row = QueryBuilderViewModel.Selection.First(x => x.Id == id);
            string nestedTableName = row.Name;
            string parentTableName = QueryBuilderViewModel.Selection.First(x => x.Id == row.Parent).Name;
            QueryBuilderViewModel.OnJoinWithForeignKey(parentTableName, nestedTableName);
        }
        protected virtual IJoinEditorView CreateJoinEditorView() {
            // The join editor lets the user add and remove join items; the relation editor variant
            // below forbids both.
            return new JoinEditorView(QueryBuilderUI.JoinEditorDialogAccessor, GetDisplayNameProvider()) { AllowAddItems = true, AllowRemoveItems = true };
        }
        protected virtual IJoinEditorView CreateRelationEditorView() {
            return new JoinEditorView(QueryBuilderUI.JoinEditorDialogAccessor, GetDisplayNameProvider()) { AllowAddItems = false, AllowRemoveItems = false };
        }
        protected virtual void RemoveTable(string name) {
            QueryBuilderViewModel.OnTableRemoveFromSelection(name, ConfirmTablesRemoving);
        }
        /// <summary>
        /// Does nothing here; derived views may override it to support renaming.
        /// </summary>
        protected virtual void RenameTable(string name) { }
        IDisplayNameProvider GetDisplayNameProvider() {
            // A display name provider is used only in light mode; otherwise the editor receives
            // null.
            if(!QueryBuilderUI.UseLightMode || QueryBuilderUI.DisplayNameProvider == null)
                return null;
            return QueryBuilderUI.DisplayNameProvider;
        }
        void OnEditJoin(string name) {
            QueryBuilderViewModel.OnEditJoin(name, CreateJoinEditorView);
        }
        protected virtual void SelectItems(int[] ids) {
            // Ids with no matching row are skipped silently. The Where result is deferred and is
            // enumerated once by the loop.
            IEnumerable<SelectionItemData> selection = QueryBuilderViewModel.Selection.Where((SelectionItemData item) => ids.Any(x => x == item.Id));
            foreach(var item in selection) {
                string tableName;
                string columnName = null;
                // A table row (Parent -1) is added with a null column name. A column row is added
                // under the name of its parent table. For example, {Id 7, Name "Price", Parent 3}
                // with {Id 3, Name "Products"} calls OnColumnAddToQueryGrid(-1, "Products",
                // "Price", true).
                if(item.Parent == -1) {
                    tableName = item.Name;
                }
                else {
                    // Single throws unless exactly one row carries the parent Id.
                    tableName = QueryBuilderViewModel.Selection.Single(x => x.Id == item.Parent).Name;
                    columnName = item.Name;
                }
                QueryBuilderViewModel.OnColumnAddToQueryGrid(-1, tableName, columnName, true);
            }
        }
        protected virtual void DeselectItems(int[] ids) {
            IEnumerable<SelectionItemData> selection = QueryBuilderViewModel.Selection.Where((SelectionItemData item) => ids.Any(x => x == item.Id));
            foreach(var item in selection) {
                // Only the Selected flag on the rows changes; no view model method is called.
                item.Selected = false;
            }
        }
        protected virtual void ChangeSortedAsc(int[] ids) {
            IEnumerable<SelectionItemData> selection = QueryBuilderViewModel.Selection.Where((SelectionItemData item) => ids.Any(x => x == item.Id));
            foreach(var item in selection) {
                // Every id is treated as a column. A table row with Parent -1 has no parent row,
                // so Single throws.
                string tableName = QueryBuilderViewModel.Selection.Single(x => x.Id == item.Parent).Name;
                string columnName = item.Name;
                QueryBuilderViewModel.OnColumnChangeSortedAsc(tableName, columnName);
            }
        }
        protected virtual void ChangeSortedDesc(int[] ids) {
            IEnumerable<SelectionItemData> selection = QueryBuilderViewModel.Selection.Where((SelectionItemData item) => ids.Any(x => x == item.Id));
            foreach(var item in selection) {
                // The same column-only rule applies for descending sort: each id's parent row
                // gives the table name.
                string tableName = QueryBuilderViewModel.Selection.Single(x => x.Id == item.Parent).Name;
                string columnName = item.Name;
                QueryBuilderViewModel.OnColumnChangeSortedDesc(tableName, columnName);
            }
        }
        protected virtual void ChangeGroupedBy(int[] ids) {
            IEnumerable<SelectionItemData> selection = QueryBuilderViewModel.Selection.Where((SelectionItemData item) => ids.Any(x => x == item.Id));
            foreach(var item in selection) {
                // The same column-only rule applies for grouping: each id's parent row gives the
                // table name.
                string tableName = QueryBuilderViewModel.Selection.Single(x => x.Id == item.Parent).Name;
                string columnName = item.Name;
                QueryBuilderViewModel.OnColumnChangeGroupBy(tableName, columnName);
            }
        }
        internal void EnsureQueryBuilderUI(IQueryBuilderUI queryBuilderUI) {
            this.QueryBuilderUI = queryBuilderUI;
        }
        #region Messages
        bool ConfirmTablesRemoving(IEnumerable<string> tables) {
            // Stays false unless the dialog runs and returns OK, so a dismissed or cancelled
            // dialog keeps the tables.
            bool confirm = false;
            // The table names become a bulleted list. For example, A and B become "\t• A,\n\t•
            // B.\n" before being placed into the localized message.
            string message = string.Format(DataAccessUILocalizer.GetString(DataAccessUIStringId.AccessorTablesRemovingMessage),
                string.Join(",\n", tables.Select(x => string.Format("\t• {0}", x))) + ".\n");
            QueryBuilderUI.MessageBoxAccessor.DoWithService(dialog => {
                if(dialog.ShowMessage(message, DataAccessUILocalizer.GetString(DataAccessUIStringId.AccessorQuestionMessageBoxCaption), MessageButton.OKCancel, MessageIcon.Warning) == MessageResult.OK) {
                    confirm = true;
                }
            });
            return confirm;
        }
        bool ConfirmJoinTypeUpdating(string parentTableName, string nestedTableName) {
            // Returns true only when the user chooses OK in a warning that names both tables.
            bool confirm = false;
            string message = string.Format(DataAccessUILocalizer.GetString(DataAccessUIStringId.QueryBuilderDisplayRelationTypesIncorrect), parentTableName, nestedTableName);
            QueryBuilderUI.MessageBoxAccessor.DoWithService(dialog => {
                if(dialog.ShowMessage(message, DataAccessUILocalizer.GetString(DataAccessUIStringId.AccessorQuestionMessageBoxCaption), MessageButton.OKCancel, MessageIcon.Warning) == MessageResult.OK) {
                    confirm = true;
                }
            });
            return confirm;
        }
        void CircularRelationWarning(string parentTableName, string parentColumnName, string nestedTableName, string nestedColumnName) {
            // The dialog offers only OK, so its result is ignored and the caller gets no decision
            // back.
            QueryBuilderUI.MessageBoxAccessor.DoWithService(dialog => {
                dialog.ShowMessage(
                    string.Format(DataAccessUILocalizer.GetString(DataAccessUIStringId.AccessorIndirectRelation),
                        parentTableName,
                        parentColumnName,
                        nestedTableName,
                        nestedColumnName),
                    DataAccessUILocalizer.GetString(DataAccessUIStringId.AccessorQuestionMessageBoxCaption),
                    MessageButton.OK,
                    MessageIcon.Warning);
            });
        }
        #endregion
    }
}
