/*
 * A WPF control for editing one join condition: a left table, a right table, a column on each side
 * and a comparison operator, all binding two-way by default. Setting Tables, a map from each table
 * to its columns, builds both table menus. Changing either table rebuilds that side's column menu
 * and removes that table from the opposite table menu. Each menu is a read-only sequence of
 * ConditionMenuItem whose command writes the picked value back to the matching property. A static
 * helper builds these menus and configures JoinEditorItem instances in a fluent chain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DevExpress.Data.Filtering;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.Mvvm;
using DevExpress.Mvvm.UI;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.DataAccess.Native.Wizard.VisualElements;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
	public class ConditionControl : System.Windows.Controls.Control {
		public static readonly DependencyProperty AllowChangeOperatorTypeProperty;
		public static readonly DependencyProperty AllowChangeMasterTableProperty;
		public static readonly DependencyProperty TablesProperty;
		public static readonly DependencyProperty LeftTableProperty, LeftColumnProperty, RightTableProperty, RightColumnProperty;
		public static readonly DependencyProperty OperatorTypeProperty;
		public static readonly DependencyProperty LeftTableMenuItemsProperty, LeftColumnMenuItemsProperty, RightTableMenuItemsProperty, RightColumnMenuItemsProperty;
		/// <summary>
		/// These keys are private, so only this class can replace the menus through the private
		/// setters, while the public fields let templates bind to them read-only.
		/// </summary>
		static readonly DependencyPropertyKey LeftTableMenuItemsPropertyKey, LeftColumnMenuItemsPropertyKey, RightTableMenuItemsPropertyKey, RightColumnMenuItemsPropertyKey;
		public static readonly DependencyProperty OperatorTypeMenuItemsProperty;
		static readonly DependencyPropertyKey OperatorTypeMenuItemsPropertyKey;
		/// <summary>
		/// Only Tables, LeftTable and RightTable get change callbacks, so setting a column or the
		/// operator never rebuilds a menu. The five menu properties stay null until their builders
		/// run.
		/// </summary>
		static ConditionControl() {
			DependencyPropertyRegistrator<ConditionControl>.New()
				.Register(d => d.AllowChangeOperatorType, out AllowChangeOperatorTypeProperty, true)
				.Register(d => d.AllowChangeMasterTable, out AllowChangeMasterTableProperty, false)
				.Register(d => d.Tables, out TablesProperty, null, d => d.OnTablesChanged())
				.Register(d => d.LeftTable, out LeftTableProperty, null, d => d.OnLeftTableChanged(), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault)
				.Register(d => d.LeftColumn, out LeftColumnProperty, null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault)
				.Register(d => d.RightTable, out RightTableProperty, null, d => d.OnRightTableChanged(), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault)
				.Register(d => d.RightColumn, out RightColumnProperty, null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault)
				.Register(d => d.OperatorType, out OperatorTypeProperty, BinaryOperatorType.Equal, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault)
				.RegisterReadOnly(d => d.LeftTableMenuItems, out LeftTableMenuItemsPropertyKey, out LeftTableMenuItemsProperty, null)
				.RegisterReadOnly(d => d.LeftColumnMenuItems, out LeftColumnMenuItemsPropertyKey, out LeftColumnMenuItemsProperty, null)
				.RegisterReadOnly(d => d.RightTableMenuItems, out RightTableMenuItemsPropertyKey, out RightTableMenuItemsProperty, null)
				.RegisterReadOnly(d => d.RightColumnMenuItems, out RightColumnMenuItemsPropertyKey, out RightColumnMenuItemsProperty, null)
				.RegisterReadOnly(d => d.OperatorTypeMenuItems, out OperatorTypeMenuItemsPropertyKey, out OperatorTypeMenuItemsProperty, null)
				.OverrideDefaultStyleKey();
		}
		/// <summary>
		/// The operator menu does not depend on Tables, so it is built once per instance here
		/// rather than in a change callback.
		/// </summary>
		public ConditionControl() {
			this.InitializeOperatorTypeMenuItems();
		}
		public bool AllowChangeOperatorType {
			get { return (bool)GetValue(AllowChangeOperatorTypeProperty); }
			set { SetValue(AllowChangeOperatorTypeProperty, value); }
		}
		public bool AllowChangeMasterTable {
			get { return (bool)GetValue(AllowChangeMasterTableProperty); }
			set { SetValue(AllowChangeMasterTableProperty, value); }
		}
		public IDictionary<AliasedItem, IEnumerable<AliasedItem>> Tables {
			// The getter casts to IDictionary, so any implementation can be read.
			get { return (IDictionary<AliasedItem, IEnumerable<AliasedItem>>)GetValue(TablesProperty); }
			set { SetValue(TablesProperty, value); }
		}
		/// <summary>
		/// Tables.Keys is read without a check, so Tables must be non-null whenever it changes.
		/// Both table menus start with every table; the table callbacks narrow them later.
		/// </summary>
		void OnTablesChanged() {
			// Mapping each table to itself selects the AliasedItem overload, so each caption is
			// the table's ItemDisplayName. The result is a deferred Select over an already built
			// dictionary, so every enumeration creates fresh menu items and commands.
			this.LeftTableMenuItems = ConditionControlHelper.GetContextMenuItems(Tables.Keys.ToDictionary(x => x, x => x), x => this.LeftTable = x);
			this.RightTableMenuItems = ConditionControlHelper.GetContextMenuItems(Tables.Keys.ToDictionary(x => x, x => x), x => this.RightTable = x);
		}
		public AliasedItem LeftTable {
			get { return (AliasedItem)GetValue(LeftTableProperty); }
			set { SetValue(LeftTableProperty, value); }
		}
		void OnLeftTableChanged() {
			// Skips a null table or one missing from Tables, so the menus keep their previous items.
			// A null Tables makes ContainsKey throw.
			if(LeftTable == null || !Tables.ContainsKey(LeftTable)) return;
			// LeftColumn keeps its previous value here; only the list of columns offered for the
			// new table changes.
			this.LeftColumnMenuItems = ConditionControlHelper.GetContextMenuItems(Tables[LeftTable].ToDictionary(x => x, x => x), x => LeftColumn = x);
			// The current left table is filtered out with !=. For example, with tables Orders and
			// Customers, choosing Orders on the left leaves only Customers in the right menu. This
			// is the opposite of the rebuild in OnRightTableChanged.
			this.RightTableMenuItems = ConditionControlHelper.GetContextMenuItems(Tables.Keys.Where(x => x != LeftTable).ToDictionary(x => x, x => x), x => RightTable = x);
		}
		public AliasedItem LeftColumn {
			get { return (AliasedItem)GetValue(LeftColumnProperty); }
			set { SetValue(LeftColumnProperty, value); }
		}
		public AliasedItem RightTable {
			get { return (AliasedItem)GetValue(RightTableProperty); }
			set { SetValue(RightTableProperty, value); }
		}
		void OnRightTableChanged() {
			// Same guard as on the left side: a null table or one that is not a key of Tables
			// leaves both menus unchanged.
			if(RightTable == null || !Tables.ContainsKey(RightTable)) return;
			this.RightColumnMenuItems = ConditionControlHelper.GetContextMenuItems(Tables[RightTable].ToDictionary(x => x, x => x), x => RightColumn = x);
			// The left table menu drops the right table, so after both tables are chosen, each
			// table menu offers every table except the one on the other side.
			this.LeftTableMenuItems = ConditionControlHelper.GetContextMenuItems(Tables.Keys.Where(x => x != RightTable).ToDictionary(x => x, x => x), x => LeftTable = x);
		}
		public AliasedItem RightColumn {
			get { return (AliasedItem)GetValue(RightColumnProperty); }
			set { SetValue(RightColumnProperty, value); }
		}
		public BinaryOperatorType OperatorType {
			get { return (BinaryOperatorType)GetValue(OperatorTypeProperty); }
			set { SetValue(OperatorTypeProperty, value); }
		}
		public IEnumerable<ConditionMenuItem<AliasedItem>> LeftTableMenuItems {
			get { return (IEnumerable<ConditionMenuItem<AliasedItem>>)GetValue(LeftTableMenuItemsProperty); }
			private set { SetValue(LeftTableMenuItemsPropertyKey, value); }
		}
		public IEnumerable<ConditionMenuItem<AliasedItem>> LeftColumnMenuItems {
			get { return (IEnumerable<ConditionMenuItem<AliasedItem>>)GetValue(LeftColumnMenuItemsProperty); }
			private set { SetValue(LeftColumnMenuItemsPropertyKey, value); }
		}
		public IEnumerable<ConditionMenuItem<AliasedItem>> RightTableMenuItems {
			get { return (IEnumerable<ConditionMenuItem<AliasedItem>>)GetValue(RightTableMenuItemsProperty); }
			private set { SetValue(RightTableMenuItemsPropertyKey, value); }
		}
		public IEnumerable<ConditionMenuItem<AliasedItem>> RightColumnMenuItems {
			get { return (IEnumerable<ConditionMenuItem<AliasedItem>>)GetValue(RightColumnMenuItemsProperty); }
			private set { SetValue(RightColumnMenuItemsPropertyKey, value); }
		}
		public IEnumerable<ConditionMenuItem<BinaryOperatorType>> OperatorTypeMenuItems {
			get { return (IEnumerable<ConditionMenuItem<BinaryOperatorType>>)GetValue(OperatorTypeMenuItemsProperty); }
			private set { SetValue(OperatorTypeMenuItemsPropertyKey, value); }
		}
		/// <summary>
		/// Six comparison operators are offered, each with a localized caption. The index
		/// initializer would overwrite a repeated key rather than throw. The string-valued overload
		/// builds the menu, and picking an item sets OperatorType, which defaults to Equal.
		/// </summary>
		void InitializeOperatorTypeMenuItems() {
			Dictionary<BinaryOperatorType, string> binaryOperators = new Dictionary<BinaryOperatorType, string>() {
				[BinaryOperatorType.Equal] = DataAccessUILocalizer.GetString(DataAccessUIStringId.ConditionEditorEqual),
				[BinaryOperatorType.NotEqual] = DataAccessUILocalizer.GetString(DataAccessUIStringId.ConditionEditorNotEqual),
				[BinaryOperatorType.Greater] = DataAccessUILocalizer.GetString(DataAccessUIStringId.ConditionEditorGreater),
				[BinaryOperatorType.GreaterOrEqual] = DataAccessUILocalizer.GetString(DataAccessUIStringId.ConditionEditorGreaterOrEqual),
				[BinaryOperatorType.Less] = DataAccessUILocalizer.GetString(DataAccessUIStringId.ConditionEditorLess),
				[BinaryOperatorType.LessOrEqual] = DataAccessUILocalizer.GetString(DataAccessUIStringId.ConditionEditorLessOrEqual)
			};
			OperatorTypeMenuItems = ConditionControlHelper.GetContextMenuItems(binaryOperators, x => OperatorType = x);
		}
	}
	public static class ConditionControlHelper {
		/// <summary>
		/// Each item gets its own DelegateCommand wrapping the shared action. The command does not
		/// capture the key, so the action receives whatever parameter the command is executed with.
		/// To set the item's value, that parameter has to be the item's Value.
		/// </summary>
		public static IEnumerable<ConditionMenuItem<T>> GetContextMenuItems<T>(IDictionary<T, AliasedItem> items, Action<T> action) => items.Select(x => new ConditionMenuItem<T>(x.Key, x.Value.ItemDisplayName, new DelegateCommand<T>(action)));
		/// <summary>
		/// Same as the overload above, except the caption is the dictionary value itself rather
		/// than an ItemDisplayName.
		/// </summary>
		public static IEnumerable<ConditionMenuItem<T>> GetContextMenuItems<T>(IDictionary<T, string> items, Action<T> action) => items.Select(x => new ConditionMenuItem<T>(x.Key, x.Value, new DelegateCommand<T>(action)));
		/// <summary>
		/// The new item is built from the same table-to-columns map the control uses, and the
		/// caller decides whether it can be deleted.
		/// </summary>
		public static JoinEditorItem CreateEmptyCondition(IDictionary<AliasedItem, IEnumerable<AliasedItem>> tables, bool isDeletable) {
			var item = JoinEditorItem.Create(tables);
			item.IsDeletable = isDeletable;
			return item;
		}
		/// <summary>
		/// Sets all four sides in a fixed order and returns the same item, so calls such as
		/// SetOperatorType can be chained after it.
		/// </summary>
		public static JoinEditorItem Setup(this JoinEditorItem item, AliasedItem leftTable, AliasedItem rightTable, AliasedItem leftColumn, AliasedItem rightColumn) {
			item.LeftTable = leftTable;
			item.RightTable = rightTable;
			item.LeftColumn = leftColumn;
			item.RightColumn = rightColumn;
			return item;
		}
		/// <summary>
		/// The shorter overloads pass null for every part they omit. For example, Setup(item, t)
		/// ends up as Setup(item, t, null, null), so it clears any right table and columns already
		/// set.
		/// </summary>
		public static JoinEditorItem Setup(this JoinEditorItem item, AliasedItem leftTable, AliasedItem rightTable, AliasedItem leftColumn) => Setup(item, leftTable, rightTable, leftColumn, null);
		public static JoinEditorItem Setup(this JoinEditorItem item, AliasedItem leftTable, AliasedItem rightTable) => Setup(item, leftTable, rightTable, null, null);
		public static JoinEditorItem Setup(this JoinEditorItem item, AliasedItem leftTable) => Setup(item, leftTable, null);
		public static JoinEditorItem SetOperatorType(this JoinEditorItem item, BinaryOperatorType operatorType) {
			item.OperatorType = operatorType;
			return item;
		}
	}
	/// <summary>
	/// An immutable menu entry. Value is stored as object rather than T, so anything reading it has
	/// to cast.
	/// </summary>
	public class ConditionMenuItem<T> {
		readonly object value;
		readonly string caption;
		readonly ICommand<T> command;
		public ConditionMenuItem(object value, string caption, ICommand<T> command) {
			this.value = value;
			this.caption = caption;
			this.command = command;
		}
		public object Value { get { return value; } }
		public string Caption { get { return caption; } }
		public ICommand<T> Command { get { return command; } }
	}
	/// <summary>
	/// Carries the previous table name. OldName stays settable after construction.
	/// </summary>
	public class TableNameChangedEventArgs : EventArgs {
		public string OldName { get; set; }
		public TableNameChangedEventArgs(string oldName) {
			OldName = oldName;
		}
	}
}
