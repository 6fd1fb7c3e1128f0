/*
 * Runs a dialog that lists a pivot table's calculated items and lets the user reorder or delete
 * them. It reuses the base dialog's Yes, No, OK and Cancel buttons as Move Up, Move Down, Delete
 * and Close. The constructor begins a pivot table transaction. OnApplyTemplate sets the button
 * captions, binds the list and the buttons' enabled states to the view model, and hooks up the
 * click handlers. Each move or delete runs a pivot cache command on the selected item's index,
 * reloads the item list from the pivot table and then restores a selection.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.Garsator.Spreadsheet.Localization;
using DevExpress.XtraSpreadsheet.Model;
using DevExpress.XtraSpreadsheet.Forms;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public class PivotCalculatedItemSolveOrderDXDialog : CustomDXDialog {
        PivotTableCalculatedItemSolveOrderViewModel viewModel;
        ListBoxEdit lbCalculatedItems;
        /// <summary>
        /// The list box comes from the separately built control. The transaction is begun here,
        /// before any move or delete command can run, and uses the view model's error handler.
        /// </summary>
        public PivotCalculatedItemSolveOrderDXDialog(string title, PivotTableCalculatedItemSolveOrderControl control, PivotTableCalculatedItemSolveOrderViewModel viewModel) : base(title) {
            this.viewModel = viewModel;
            this.lbCalculatedItems = control.lbCalculatedItems;
            this.viewModel.PivotTable.BeginTransaction(viewModel.ErrorHandler);
        }

        /// <summary>
        /// These aliases give the base dialog's standard buttons their roles here. They must stay
        /// in step with the result checks in OnButtonClick.
        /// </summary>
        Button MoveUpButton { get { return YesButton; } }
        Button MoveDownButton { get { return NoButton; } }
        Button DeleteButton { get { return OkButton; } }
        Button CloseButton { get { return CancelButton; } }

        protected override void ApplyDialogButtonProperty() {
            base.ApplyDialogButtonProperty();
            // All five visibility flags are true, whereas the group-field and sort-options dialogs
            // pass true only for the first two.
            SetButtonVisibilities(true, true, true, true, true);
        }

        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
            SetupButton(MoveUpButton, SpreadsheetControlStringId.Caption_PivotTableCalculatedItemSolveOrderMoveUpButton);
            SetupButton(MoveDownButton, SpreadsheetControlStringId.Caption_PivotTableCalculatedItemSolveOrderMoveDownButton);
            // In WPF a button with IsCancel set is activated by Escape, so clearing it keeps
            // Escape from moving an item down.
            MoveDownButton.IsCancel = false;
            SetupButton(DeleteButton, SpreadsheetControlStringId.Caption_PivotTableCalculatedItemSolveOrderDeleteButton);
            SetupButton(CloseButton, SpreadsheetControlStringId.Caption_PivotTableCalculatedItemSolveOrderCloseButton);
            SetBindings();
            SubscribeEvents();
        }
        /// <summary>
        /// Yes, No and OK stand for Move Up, Move Down and Delete, and their Click handlers do the
        /// work. For these results the method only focuses the button and returns early. Every
        /// other result, including Close, goes on to the base handling.
        /// </summary>
        protected override void OnButtonClick(bool? result, MessageBoxResult messageBoxResult) {
            if(messageBoxResult == MessageBoxResult.Yes && MoveUpButton != null) {
                MoveUpButton.Focus();
                return;
            }
            if(messageBoxResult == MessageBoxResult.No && MoveDownButton != null) {
                MoveDownButton.Focus();
                return;
            }
            if(messageBoxResult == MessageBoxResult.OK && DeleteButton != null) {
                DeleteButton.Focus();
                return;
            }
            base.OnButtonClick(result, messageBoxResult);
        }
        void SetBindings() {
            SetCalculatedItemsBindinds();
            MoveUpButtonBinding();
            MoveDownButtonBinding();
            DeleteButtonBinding();
        }
        void SubscribeEvents() {
            MoveUpButton.Click += MoveUpButton_Click;
            MoveDownButton.Click += MoveDownButton_Click;
            DeleteButton.Click += DeleteButton_Click;
        }
        void SetupButton(Button button, SpreadsheetControlStringId stringId) {
            if(button == null) {
                return;
            }
            button.Content = GarsatorSpreadsheetLocalizer.GetString(stringId);
        }
        /// <summary>
        /// An offset of -1 moves the item one place up, and +1 moves it one place down.
        /// </summary>
        void MoveUpButton_Click(object sender, RoutedEventArgs e) {
            MoveCalculatedItemCore(viewModel.CalculatedItem, -1);
        }
        void MoveDownButton_Click(object sender, RoutedEventArgs e) {
            MoveCalculatedItemCore(viewModel.CalculatedItem, +1);
        }
        void DeleteButton_Click(object sender, RoutedEventArgs e) {
            DeleteCalculatedItemCore();
        }
        /// <summary>
        /// ItemsSource takes whatever list the view model holds at this moment. The list is then
        /// reloaded from the pivot table, and the selection binding is set again, replacing the
        /// earlier one.
        /// </summary>
        void SetCalculatedItemsBindinds() {
            lbCalculatedItems.ItemsSource = viewModel.CalculatedItems;
            viewModel.CalculatedItems = viewModel.GetCalculatedItems(viewModel.PivotTable);
            CalculateItemBinding();
        }

        /// <summary>
        /// selectedItem is the item name read before CalculatedItem is cleared below, so the moved
        /// item can be selected again after the reload. The saved list index shifts by the same
        /// offset: moving the item at index 2 up selects index 1.
        /// </summary>
        void MoveCalculatedItemCore(string selectedItem, int offset){
            int index = lbCalculatedItems.SelectedIndex;
            new PivotMoveCalculatedItemCommand(viewModel.PivotTable.Cache, viewModel.CalculatedItemIndex, offset, viewModel.ErrorHandler).Execute();
            // Clearing both values first means the reassignments below start from null rather than
            // from the old list and name.
            viewModel.CalculatedItems = null;
            viewModel.CalculatedItem = null;
            viewModel.CalculatedItems = viewModel.GetCalculatedItems(viewModel.PivotTable);
            viewModel.CalculatedItem = selectedItem;
            SetCalculatedItemsBindinds();
            lbCalculatedItems.SelectedIndex = index + offset;
        }
        void DeleteCalculatedItemCore() {
            int index = lbCalculatedItems.SelectedIndex;
            new PivotRemoveCalculatedItemCommand(viewModel.PivotTable.Cache, viewModel.CalculatedItemIndex, viewModel.ErrorHandler).Execute();
            viewModel.CalculatedItems = null;
            viewModel.CalculatedItem = null;
            viewModel.CalculatedItems = viewModel.GetCalculatedItems(viewModel.PivotTable);
            SetCalculatedItemsBindinds();
            // After a delete, the item just above the removed one is selected. Removing index 3
            // selects index 2, and removing index 0 selects the new first item. If nothing is
            // left, CalculatedItem stays null.
            if(index != 0)
                viewModel.CalculatedItem = viewModel.CalculatedItems[index - 1];
            else if(viewModel.CalculatedItems.Count > 0)
                viewModel.CalculatedItem = viewModel.CalculatedItems[0];
        }
        /// <summary>
        /// Ties the list box's SelectedItem to the view model's CalculatedItem, which the move
        /// handlers pass on as the item to keep selected.
        /// </summary>
        void CalculateItemBinding() {
            System.Windows.Data.Binding binding = new System.Windows.Data.Binding();
            binding.Source = viewModel;
            binding.Path = new PropertyPath("CalculatedItem");
            lbCalculatedItems.SetBinding(ListBoxEdit.SelectedItemProperty, binding);
        }
        /// <summary>
        /// This binding and the two that follow let MoveUpEnabled, MoveDownEnabled and
        /// DeleteEnabled on the view model decide when each action is available.
        /// </summary>
        void MoveUpButtonBinding() {
            System.Windows.Data.Binding binding = new System.Windows.Data.Binding();
            binding.Source = viewModel;
            binding.Path = new PropertyPath("MoveUpEnabled");
            MoveUpButton.SetBinding(Button.IsEnabledProperty, binding);
        }
        void MoveDownButtonBinding() {
            System.Windows.Data.Binding binding = new System.Windows.Data.Binding();
            binding.Source = viewModel;
            binding.Path = new PropertyPath("MoveDownEnabled");
            MoveDownButton.SetBinding(Button.IsEnabledProperty, binding);
        }
        void DeleteButtonBinding() {
            System.Windows.Data.Binding binding = new System.Windows.Data.Binding();
            binding.Source = viewModel;
            binding.Path = new PropertyPath("DeleteEnabled");
            DeleteButton.SetBinding(Button.IsEnabledProperty, binding);
        }
    }
}
