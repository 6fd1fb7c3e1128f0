/*
 * Adapts the join editor's presenter interface to an MVVM dialog. The presenter supplies table and
 * column lookups through InitLookups, loads existing join conditions with SetColumns, and opens
 * the dialog with Start. The rows live in JoinEditorViewModel, and GetColumns turns them back into
 * relation lists grouped by right table. Every row the view creates shares the tables dictionary
 * built by InitLookups, so InitLookups has to run before SetColumns. OK and Cancel copy the view
 * model's settings back, raise the presenter's events, and keep the dialog open until the
 * presenter calls Stop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections.ObjectModel;
using DevExpress.Mvvm;
using DevExpress.DataAccess.Native.Sql.QueryBuilder;
using DevExpress.Utils;
using DevExpress.Data.Filtering;
using DevExpress.DataAccess.Sql;
using DevExpress.Mvvm.UI;
using DevExpress.Mvvm.Native;
using DevExpress.Data;
using DevExpress.Xpo.DB;
using DevExpress.DataAccess.UI.Localization;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public class JoinEditorView : IJoinEditorView, IView<IJoinEditorPresenter> {
        readonly JoinEditorViewModel viewModel;
        readonly IDisplayNameProvider displayNameProvider;
        readonly IJoinEditorDialogAccessor joinEditorDialogAccessor;
        /// <summary>
        /// Maps each table to its columns. AliasedItemComparer makes keys match by value, not by
        /// reference. Every JoinEditorItem receives this map as its lookup source.
        /// </summary>
        readonly IDictionary<AliasedItem, IEnumerable<AliasedItem>> tables;

        IJoinEditorUI joinEditorUI;
        /// <summary>
        /// Set by Stop. While it is false, the OK and Cancel handlers cancel the dialog's closing.
        /// </summary>
        bool canStop;
        AliasedItem leftTable;
        bool allowAddItems;
        bool allowRemoveItems;
        JoinType joinType;
        /// <summary>
        /// Backing delegates for the explicitly implemented Ok and Cancel events.
        /// </summary>
        EventHandler ok;
        EventHandler cancel;

        public JoinEditorView(IJoinEditorDialogAccessor joinEditorDialogAccessor, IDisplayNameProvider displayNameProvider) {
            this.displayNameProvider = displayNameProvider;
            this.joinEditorDialogAccessor = joinEditorDialogAccessor;
            viewModel = JoinEditorViewModel.Create(this);
            tables = new Dictionary<AliasedItem, IEnumerable<AliasedItem>>(new AliasedItemComparer());
        }

        /// <summary>
        /// This setter and the two below store the value and mirror it into the view model, so the
        /// dialog shows it.
        /// </summary>
        public bool AllowAddItems {
            get { return allowAddItems; }
            set {
                allowAddItems = value;
                viewModel.AllowAddItems = allowAddItems;
            }
        }
        public bool AllowRemoveItems {
            get { return allowRemoveItems; }
            set {
                allowRemoveItems = value;
                viewModel.AllowRemoveItems = allowRemoveItems;
            }
        }
        public JoinType JoinType {
            get { return joinType; }
            set {
                joinType = value;
                viewModel.JoinType = joinType;
            }
        }

        /// <summary>
        /// Falls back to the last accessor when there is no provider or the provider returns null;
        /// for example, ("Orders", "Id") yields "Id".
        /// </summary>
        string GetDisplayName(params string[] fieldAccessors) {
            if(displayNameProvider == null)
                return fieldAccessors.Last();

            return displayNameProvider.GetFieldDisplayName(fieldAccessors) ?? fieldAccessors.Last();
        }
        /// <summary>
        /// Registers the left table with its columns, then each right table with its columns.
        /// Dictionary.Add throws on a repeated key, so a table already present by name and display
        /// name cannot be added twice. The column sequences are unevaluated Select queries, so
        /// display names are computed only when rows enumerate them.
        /// </summary>
        void IJoinEditorView.InitLookups(string leftTable, IEnumerable<string> leftColumns, IEnumerable<KeyValuePair<string, IEnumerable<string>>> right) {
            this.leftTable = new AliasedItem(leftTable, GetDisplayName(leftTable));
            tables.Add(this.leftTable, leftColumns.Select(x => new AliasedItem(x, GetDisplayName(leftTable, x))));
            foreach(var item in right) {
                var left = new AliasedItem(item.Key, GetDisplayName(item.Key));
                var lookup = item.Value.Select(x => new AliasedItem(x, GetDisplayName(leftTable, x)));
                tables.Add(left, lookup);
            }
        }
        IDictionary<string, RelationColumnInfoList> IJoinEditorView.GetColumns() {
            Dictionary<string, RelationColumnInfoList> result = new Dictionary<string, RelationColumnInfoList>();
            List<JoinEditorItem> source = viewModel.ItemsSource.ToList();
            // Drops the last row, because SetColumns always appends an empty row there for
            // entering a new condition.
            source.Remove(source.Last());
            foreach(JoinEditorItem el in source) {
                string key = el.RightTable.With(x => x.ItemName);
                string val = el.RightColumn.With(x => x.ItemName);
                // A single row lacking a right table or right column makes the whole result null
                // rather than a partial map.
                if(key == null || val == null)
                    return null;
                RelationColumnInfoList relations;
                // Rows that share a right table go into one list; for example, two rows joining to
                // Customers give one "Customers" key with two relations.
                if(!result.TryGetValue(key, out relations)) {
                    relations = new RelationColumnInfoList();
                    result.Add(key, relations);
                }
                relations.Add(new RelationColumnInfo(val, el.LeftColumn.ItemName, el.OperatorType));
            }
            return result;
        }
        void IJoinEditorView.SetColumns(IDictionary<string, RelationColumnInfoList> value) {
            Collection<JoinEditorItem> list = new Collection<JoinEditorItem>();
            // With no relations a non-deletable empty row is added here, so after the trailing row
            // below the list holds two empty rows.
            if(!value.Any())
                list.Add(CreateEmptyJoinEditorItem(false));
            else
                foreach(var item in value) {
                    string key = item.Key;
                    AliasedItem left = new AliasedItem(key, GetDisplayName(key));
                    RelationColumnInfoList val = item.Value;
                    foreach(RelationColumnInfo r in val) {
                        AliasedItem l = new AliasedItem(r.NestedKeyColumn, GetDisplayName(r.NestedKeyColumn));
                        AliasedItem rr = new AliasedItem(r.ParentKeyColumn, GetDisplayName(r.ParentKeyColumn));
                        // Every row is anchored to the leftTable stored by InitLookups, and the
                        // dictionary key becomes the row's right table.
                        list.Add(CreateJoinEditorItem(leftTable, l, r.ConditionOperator, left, rr));
                    }
                }
            // The trailing deletable empty row, which GetColumns strips off again.
            list.Add(CreateEmptyJoinEditorItem(true));
            viewModel.Initialize(list);
        }

        event EventHandler IView<IJoinEditorPresenter>.Ok { add => ok += value; remove => ok -= value; }
        event EventHandler IView<IJoinEditorPresenter>.Cancel { add => cancel += value; remove => cancel -= value; }
        /// <summary>
        /// Updating and presenter registration need no work in this view, so these are empty.
        /// </summary>
        void IView<IJoinEditorPresenter>.BeginUpdate() { }
        void IView<IJoinEditorPresenter>.EndUpdate() { }
        void IView<IJoinEditorPresenter>.RegisterPresenter(IJoinEditorPresenter presenter) { }
        /// <summary>
        /// Does nothing when there is no dialog accessor. Each handler first copies the view
        /// model's join type and add/remove flags into this view, so the presenter reads current
        /// values. It then raises the event and cancels the close unless the presenter's handling
        /// called Stop.
        /// </summary>
        void IView<IJoinEditorPresenter>.Start() {
            if(joinEditorDialogAccessor == null)
                return;

            joinEditorDialogAccessor.DoWithService(dialog => {
                var commands = new OkCancelCommandManager().GenerateCommands(e => {
                    Prepare(viewModel);
                    ok?.Invoke(this, EventArgs.Empty);
                    e.Cancel = !canStop;
                },
                e => {
                    Prepare(viewModel);
                    cancel?.Invoke(this, EventArgs.Empty);
                    e.Cancel = !canStop;
                });
                dialog.ShowDialog(commands, DataAccessUILocalizer.GetString(DataAccessUIStringId.JoinEditorFormText), viewModel);
            });
        }
        void IView<IJoinEditorPresenter>.Stop() {
            canStop = true;
        }
        /// <summary>
        /// Shows nothing until EnsureJoinEditorUI has supplied a UI that has a message box
        /// accessor.
        /// </summary>
        void IView<IJoinEditorPresenter>.Warning(string message) {
            if(joinEditorUI == null || joinEditorUI.MessageBoxAccessor == null)
                return;

            joinEditorUI.MessageBoxAccessor.DoWithService(dialog => dialog.ShowMessage(message, DataAccessUILocalizer.GetString(DataAccessUIStringId.JoinEditorWarningTitle), MessageButton.OK, MessageIcon.Warning));
        }

        JoinEditorItem CreateJoinEditorItem(AliasedItem leftTable, AliasedItem leftColumn, BinaryOperatorType operatorType, AliasedItem rightTable, AliasedItem rightColumn) {
            return JoinEditorItem.Create(tables)
                .Setup(leftTable, rightTable, leftColumn, rightColumn)
                .SetOperatorType(operatorType);
        }
        JoinEditorItem CreateEmptyJoinEditorItem(bool isDeletable) {
            // Presets the left table, so a new row starts from the same table as the existing
            // rows.
            return ConditionControlHelper.CreateEmptyCondition(tables, isDeletable).Setup(leftTable);
        }
        public void EnsureJoinEditorUI(IJoinEditorUI joinEditorUI) {
            this.joinEditorUI = joinEditorUI;
        }
        /// <summary>
        /// Writes through the property setters, which also push the same values back into the view
        /// model.
        /// </summary>
        void Prepare(JoinEditorViewModel viewModel) {
            JoinType = viewModel.JoinType;
            AllowAddItems = viewModel.AllowAddItems;
            AllowRemoveItems = viewModel.AllowRemoveItems;
        }
    }
}
