/*
 * Provides a templated WPF control for editing a list of join conditions, exposing permission
 * flags as dependency properties and add/remove commands for the template to bind to. The commands
 * change ItemsSource in place, so they work only when the bound sequence is also an
 * ICollection<JoinEditorItem>; any other sequence makes them do nothing. Adding copies table
 * choices from the clicked item according to AllowCopyLeftTable and AllowCopyRightTable.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI;
using DevExpress.Mvvm.UI.Native;
using DevExpress.XtraEditors;
namespace DevExpress.Garsator.DataAccess.Native.Editors {
	public class ConditionEditorControl : Control {
		public static readonly DependencyProperty ItemsSourceProperty;
		public static readonly DependencyProperty AllowChangeOperatorTypeProperty;
		public static readonly DependencyProperty AllowChangeMasterTableProperty;
		public static readonly DependencyProperty AllowCopyLeftTableProperty;
		public static readonly DependencyProperty AllowCopyRightTableProperty;
		public static readonly DependencyProperty AllowAddItemsProperty;
		public static readonly DependencyProperty AllowRemoveItemsProperty;
		static ConditionEditorControl() {
			// Defaults: the operator type may change, the master table may not, left tables are
			// copied into new conditions but right tables are not, and items may be added and
			// removed.
			DependencyPropertyRegistrator<ConditionEditorControl>.New()
				.Register(d => d.ItemsSource, out ItemsSourceProperty, default(IEnumerable<JoinEditorItem>))
				.Register(d => d.AllowChangeOperatorType, out AllowChangeOperatorTypeProperty, true)
				.Register(d => d.AllowChangeMasterTable, out AllowChangeMasterTableProperty, false)
				.Register(d => d.AllowCopyLeftTable, out AllowCopyLeftTableProperty, true)
				.Register(d => d.AllowCopyRightTable, out AllowCopyRightTableProperty, false)
				.Register(d => d.AllowAddItems, out AllowAddItemsProperty, true)
				.Register(d => d.AllowRemoveItems, out AllowRemoveItemsProperty, true)
				.OverrideDefaultStyleKey();
		}
		public ConditionEditorControl() {
			// Commands are created once per instance and handed out through read-only properties,
			// so bindings always see the same objects.
			addCommand = DelegateCommandFactory.Create<JoinEditorItem>(Add);
			removeCommand = DelegateCommandFactory.Create<JoinEditorItem>(Remove);
		}
		readonly ICommand<JoinEditorItem> addCommand;
		public ICommand<JoinEditorItem> AddCommand {
			get { return addCommand; }
		}
		readonly ICommand<JoinEditorItem> removeCommand;
		public ICommand<JoinEditorItem> RemoveCommand {
			get { return removeCommand; }
		}
		public IEnumerable<JoinEditorItem> ItemsSource {
			// The getter returns the assigned IEnumerable as it is, whatever its concrete type.
			get { return (IEnumerable<JoinEditorItem>)GetValue(ItemsSourceProperty); }
			set { SetValue(ItemsSourceProperty, value); }
		}
		public bool AllowChangeOperatorType {
			get { return (bool)GetValue(AllowChangeOperatorTypeProperty); }
			set { SetValue(AllowChangeOperatorTypeProperty, value); }
		}
		public bool AllowChangeMasterTable {
			get { return (bool)GetValue(AllowChangeMasterTableProperty); }
			set { SetValue(AllowChangeMasterTableProperty, value); }
		}
		public bool AllowCopyLeftTable {
			get { return (bool)GetValue(AllowCopyLeftTableProperty); }
			set { SetValue(AllowCopyLeftTableProperty, value); }
		}
		public bool AllowCopyRightTable {
			get { return (bool)GetValue(AllowCopyRightTableProperty); }
			set { SetValue(AllowCopyRightTableProperty, value); }
		}
		public bool AllowAddItems {
			get { return (bool)GetValue(AllowAddItemsProperty); }
			set { SetValue(AllowAddItemsProperty, value); }
		}
		public bool AllowRemoveItems {
			get { return (bool)GetValue(AllowRemoveItemsProperty); }
			set { SetValue(AllowRemoveItemsProperty, value); }
		}
		/// <summary>
		/// Example: with default flags, adding from an item whose LeftTable is Orders appends an
		/// empty condition over the same Tables with LeftTable Orders, while RightTable stays as
		/// CreateEmptyCondition left it.
		/// </summary>
		void Add(JoinEditorItem item) {
			ICollection<JoinEditorItem> joinItems = ItemsSource as ICollection<JoinEditorItem>;
			if(joinItems == null) {
				return;
			}
			// The item that spawned a new condition is marked as not deletable before the new one
			// is appended.
			item.IsDeletable = false;
			JoinEditorItem newCondition = ConditionControlHelper.CreateEmptyCondition(item.Tables, true);
			if(AllowCopyLeftTable) newCondition.LeftTable = item.LeftTable;
			if(AllowCopyRightTable) newCondition.RightTable = item.RightTable;
			joinItems.Add(newCondition);
		}
		void Remove(JoinEditorItem item) {
			ICollection<JoinEditorItem> joinItems = ItemsSource as ICollection<JoinEditorItem>;
			if(joinItems == null)
				return;
			// An item that is not in the collection is ignored, since ICollection.Remove then
			// returns false.
			joinItems.Remove(item);
		}
	}
}
