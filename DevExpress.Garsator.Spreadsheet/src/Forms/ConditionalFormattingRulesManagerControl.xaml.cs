/*
 * Shows the conditional-formatting rules of the currently chosen rule source and lets the user
 * add, edit, delete and reorder them, and edit each rule's applied range inline. The grid's items
 * come from the default collection view over viewModel.CurrentCollection, filtered to rules whose
 * OwnerIndexes contain CurrentRuleSourceIndex. Each action that changes rules calls into the view
 * model, refreshes that view, reselects a row and recomputes the button states. Adding or editing
 * hides the parent window and opens a child form through the spreadsheet control, and
 * OnChildFormClosed applies the child form's result and shows the parent again. Row reference
 * editors switch the document's active sheet while activated and restore the initial sheet when
 * deactivated.
 */
namespace DevExpress.Garsator.Spreadsheet.Forms {
    using DevExpress.Office.Internal;
    using DevExpress.Garsator.Core.Native;
    using DevExpress.Garsator.Editors;
    using DevExpress.Garsator.Spreadsheet.Controls;
    using DevExpress.Garsator.Spreadsheet.Internal;
    using DevExpress.XtraSpreadsheet;
    using DevExpress.XtraSpreadsheet.Forms;
    using DevExpress.XtraSpreadsheet.Model;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Media;

    public partial class ConditionalFormattingRulesManagerControl : ReferenceEditBaseControl {
        ConditionalFormattingRulesManagerViewModel viewModel;
        /// <summary>
        /// Default view of the current collection, rebuilt by UpdateGridContent; later actions call
        /// Refresh on it so the filter and the new order are applied again.
        /// </summary>
        CollectionView viewSource;
        /// <summary>
        /// Found on Loaded; hidden while a child rule form is open and shown again when that form
        /// closes.
        /// </summary>
        Window parentWindow;
        /// <summary>
        /// The row reference editor that is currently activated, or null; set and cleared in
        /// OnReferenceEditActivatedChanged.
        /// </summary>
        ReferenceEdit activeReferenceEdit;
        /// <summary>
        /// Set when a collapsed reference editor is expanded, so that the next Unloaded event is
        /// ignored once instead of disposing the editor.
        /// </summary>
        bool skipReferenceEditorUnloadingAfterExpand;

        /// <summary>
        /// Events are subscribed here in the constructor, and AllowSubscribeEventsOnLoaded returns
        /// false.
        /// </summary>
        public ConditionalFormattingRulesManagerControl(ConditionalFormattingRulesManagerViewModel viewModel) : base(viewModel) {
            InitializeComponent();
            this.viewModel = viewModel;
            DataContext = viewModel;
            // Runs before Loaded, so the grid is filtered, the first row selected and the buttons
            // set from the start.
            UpdateGridAndButtons();
            SubscribeEvents();
        }
        protected override bool AllowSubscribeEventsOnLoaded { get { return false; } }
        /// <summary>
        /// Casts the base SpreadsheetControl property; any other type throws InvalidCastException.
        /// </summary>
        SpreadsheetControl Control { get { return (SpreadsheetControl)SpreadsheetControl; } }

        void SubscribeEvents() {
            viewModel.PropertyChanged += OnPropertyChanged;
            Loaded += OnLoaded;
            edtSourceFormattingRules.TargetUpdated += OnTargetUpdated;
        }
        #region ControlEvents
        /// <summary>
        /// When a binding on the rule source editor updates its target, the editor is resized to
        /// fit the widest Caption in RuleSourceList.
        /// </summary>
        void OnTargetUpdated(object sender, DataTransferEventArgs e) {
            WidthMeasurer.ItemTextAccessor getItemText = (item) => {
                return ((ConditionalFormattingRuleSource)item).Caption;
            };
            WidthMeasurer.SetDesiredWidth(edtSourceFormattingRules, viewModel.RuleSourceList, getItemText);
        }
        /// <summary>
        /// Switching the rule source rebuilds the filter, selects the first row and resets all
        /// buttons.
        /// </summary>
        void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            if (e.PropertyName == "CurrentRuleSourceIndex")
                UpdateGridAndButtons();
        }

        /// <summary>
        /// parentWindow is only set here, so the new, edit and double-click handlers rely on Loaded
        /// having run. ActualWidth values are read after loading by SetButtonWidths.
        /// </summary>
        void OnLoaded(object sender, RoutedEventArgs e) {
            parentWindow = LayoutHelper.FindParentObject<Window>(this);
            BindCancelButtonCaption();
            SetButtonWidths();
        }

        /// <summary>
        /// Gives the new, edit and delete buttons the width of the widest of the three, and does
        /// the same for up and down; e.g. actual widths 70, 85 and 60 all become 85.
        /// </summary>
        void SetButtonWidths() {
            double newButtonWidth = Math.Max(Math.Max(btnNewRule.ActualWidth, btnEditRule.ActualWidth), btnDeleteRule.ActualWidth);
            btnNewRule.Width = newButtonWidth;
            btnEditRule.Width = newButtonWidth;
            btnDeleteRule.Width = newButtonWidth;
            newButtonWidth = Math.Max(btnUp.ActualWidth, btnDown.ActualWidth);
            btnUp.Width = newButtonWidth;
            btnDown.Width = newButtonWidth;
        }

        void OnBtnNewRuleClick(object sender, RoutedEventArgs e) {
            // The manager is hidden before the child form opens; OnChildFormClosed shows it again.
            parentWindow.Hide();
            ShowNewRuleForm();
        }
        void OnBtnEditRuleClick(object sender, RoutedEventArgs e) {
            parentWindow.Hide();
            ShowEditRuleForm();
        }
        void OnBtnDeleteRuleClick(object sender, RoutedEventArgs e) {
            DeleteCFRule();
            grid.Focus();
        }
        /// <summary>
        /// Moves the selected rule one row up (-1) or down (+1) within the filtered list.
        /// </summary>
        void OnBtnUpClick(object sender, RoutedEventArgs e) {
            int directionExchange = -1;
            ExchangeCFRules(directionExchange);
        }
        void OnBtnDownClick(object sender, RoutedEventArgs e) {
            int directionExchange = 1;
            ExchangeCFRules(directionExchange);
        }
        void OnGridSelectionChanged(object sender, SelectionChangedEventArgs e) {
            UpdateUpDownButtons();
        }
        void OnGridMouseDoubleClick(object sender, MouseButtonEventArgs e) {
            if(viewModel == null)
                return;
            // Walks up the visual tree from the clicked element to the grid. A click inside a
            // row's ReferenceEdit is left to that editor. A click elsewhere in a ListViewItem
            // opens the edit form for the selected rule. Types are compared exactly, so subclasses
            // do not match.
            for(DependencyObject originalSource = (DependencyObject)e.OriginalSource; originalSource != null && originalSource != grid; originalSource = VisualTreeHelper.GetParent(originalSource)) {
                if(originalSource.GetType() == typeof(ReferenceEdit))
                    return;
                if(originalSource.GetType() == typeof(ListViewItem)) {
                    parentWindow.Hide();
                    ShowEditRuleForm();
                    return;
                }
            }
        }
        void OnGridKeyDown(object sender, KeyEventArgs e) {
            // Does nothing when no row is selected. Enter closes the host dialog with a true
            // result; Delete removes the selected rule and returns focus to the grid.
            IConditionalFormattingViewInfo viewInfo = GetViewInfoFromGridView(grid.SelectedIndex);
            if(viewModel == null || viewInfo == null)
                return;
            if(e.Key == Key.Enter) {
                var dialog = Parent as ModelessDXDialog;
                if(dialog != null) {
                    dialog.DialogResult = true;
                    dialog.Close();
                }
            } else if(e.Key == Key.Delete) {
                DeleteCFRule();
                grid.Focus();
            }
        }

        /// <summary>
        /// Changes are applied only when DialogResult is true, and the handler then unsubscribes
        /// itself. The parent window is shown again whatever the result.
        /// </summary>
        void OnChildFormClosed(object sender, EventArgs e) {
            var dialog = sender as ModelessDXDialog;
            if(dialog != null) {
                if (dialog.DialogResult.HasValue && dialog.DialogResult.Value)
                    ApplyChildFormChanges(GetNewEditConditionalFormattingRuleControl(dialog).ViewModel);
                dialog.Closed -= OnChildFormClosed;
            }
            parentWindow.Show();
            grid.Focus();
        }
        /// <summary>
        /// Each row's preview gets its row data as ViewInfo, plus the spreadsheet control, and is
        /// then invalidated so OnRender draws with them.
        /// </summary>
        void OnConditionalFormattingRulesManagerPreviewControlLoaded(object sender, RoutedEventArgs e) {
            var preview = (ConditionalFormattingRulesManagerPreviewControl)sender;
            preview.ViewInfo = (IConditionalFormattingViewInfo)preview.DataContext;
            preview.Control = viewModel.Control;
            preview.InvalidateVisual();
        }
        #region ReferenceEditMethods
        /// <summary>
        /// Sets up a row's reference editor the first time it loads, passing the Bottom position,
        /// the "=" string and the negated CurrentSheetIsInitial flag. It fills the editor with the
        /// formatted reference, then replaces the one-time Loaded handler with Unloaded and
        /// CollapsedChanged handlers.
        /// </summary>
        void OnReferenceEditLoaded(object sender, RoutedEventArgs e) {
            var referenceEdit = (ReferenceEdit)sender;
            referenceEdit.SpreadsheetControl = viewModel.Control;
            SetUpReferenceEditor(referenceEdit, ReferenceEditPositionType.Bottom, "=", !viewModel.CurrentSheetIsInitial, true);
            SubscribeReferenceEdit(referenceEdit);
            // If some editor is currently active, focus moves to the grid.
            DisableActiveReferenceEdit();
            var viewInfo = (IConditionalFormattingViewInfo)referenceEdit.DataContext;
            referenceEdit.EditValue = GetFormattedReference(viewInfo);
            referenceEdit.Loaded -= OnReferenceEditLoaded;
            referenceEdit.Unloaded += OnReferenceEditUnloaded;
            referenceEdit.CollapsedChanged += OnReferenceEditCollapsedChanged;
        }
        void DisableActiveReferenceEdit() {
            if (activeReferenceEdit != null)
                grid.Focus();
        }
        /// <summary>
        /// While the editor is collapsed, Unloaded is not handled, so unloading does not dispose
        /// it. On expand the handler is added back, and the flag makes it skip the next Unloaded
        /// once.
        /// </summary>
        void OnReferenceEditCollapsedChanged(object sender, CollapsedChangedEventArgs e) {
            var referenceEdit = (ReferenceEdit)sender;
            if (e.IsCollapsed) {
                referenceEdit.Unloaded -= OnReferenceEditUnloaded;
            } else {
                referenceEdit.Unloaded += OnReferenceEditUnloaded;
                skipReferenceEditorUnloadingAfterExpand = true;
            }
        }

        /// <summary>
        /// Detaches the handlers and disposes an editor that leaves the tree. Nothing happens while
        /// the spreadsheet's inner control is not initialized, or the first time after an expand.
        /// </summary>
        void OnReferenceEditUnloaded(object sender, RoutedEventArgs e) {
            if (!Control.IsInnerControlInitialized)
                return;
            if(skipReferenceEditorUnloadingAfterExpand) {
                skipReferenceEditorUnloadingAfterExpand = false;
                return;
            }
            var referenceEdit = (ReferenceEdit)sender;
            referenceEdit.Unloaded -= OnReferenceEditUnloaded;
            referenceEdit.CollapsedChanged -= OnReferenceEditCollapsedChanged;
            UnsubscribeReferenceEdit(referenceEdit);
            referenceEdit.Dispose();
        }
        /// <summary>
        /// On activation the document switches to the rule source's sheet, with EditValue saved
        /// before the switch and restored after it; the row is then selected and the editor
        /// recorded as active. On deactivation, unless the editor was only collapsed, the typed
        /// reference is applied to the rule and the initial sheet becomes active again.
        /// </summary>
        void OnReferenceEditActivatedChanged(object sender, EventArgs e) {
            var referenceEdit = (ReferenceEdit)sender;
            if (referenceEdit.Activated) {
                var editValue = referenceEdit.EditValue;
                DocumentModel.ActiveSheetIndex = GetSheetOrderIndex(viewModel.CurrentRuleSource.SheetIndex);
                referenceEdit.EditValue = editValue;
                SelectParentItem(referenceEdit);
                activeReferenceEdit = referenceEdit;
            } else if(!referenceEdit.IsCollapsed) {
                UpdateViewInfoReference(referenceEdit);
                DocumentModel.ActiveSheetIndex = GetSheetOrderIndex(viewModel.InitialSheetIndex);
                activeReferenceEdit = null;
            }
        }
        #endregion
        /// <summary>
        /// Maps an index into DocumentModel.Sheets to that sheet's position in
        /// SheetOrderCollection, found by sheet name; the result is the value assigned to
        /// ActiveSheetIndex.
        /// </summary>
        int GetSheetOrderIndex(int sheetCollectionIndex) {
            Worksheet sheet = DocumentModel.Sheets[sheetCollectionIndex];
            return DocumentModel.SheetOrderCollection.GetSheetIndexByName(sheet.Name);
        }
        /// <summary>
        /// Checking or unchecking a row's box selects that row and flags the view model state as
        /// changed; both handlers do the same.
        /// </summary>
        void OnCheckBoxChecked(object sender, RoutedEventArgs e) {
            SelectParentItem((CheckBox)sender);
            viewModel.IsInitialStateChanged = true;
        }
        void OnCheckBoxUnchecked(object sender, RoutedEventArgs e) {
            SelectParentItem((CheckBox)sender);
            viewModel.IsInitialStateChanged = true;
        }
        #endregion
        #region ProcessGUIEvents
        /// <summary>
        /// Selects the row holding control by its data item; nothing happens if control is not
        /// inside a ListViewItem.
        /// </summary>
        void SelectParentItem(Control control) {
            var listViewItem = LayoutHelper.FindParentObject<ListViewItem>(control);
            if (listViewItem != null)
                grid.SelectedItem = listViewItem.DataContext;
        }
        /// <summary>
        /// Returns null for -1 (no selection). grid.Items holds only rows that pass the filter, so
        /// the index is a position in the filtered list.
        /// </summary>
        IConditionalFormattingViewInfo GetViewInfoFromGridView(int index) {
            if (index == -1) return null;
            return (IConditionalFormattingViewInfo)grid.Items[index];
        }
        void UpdateGridAndButtons() {
            UpdateGridContent();
            SelectItem(0);
            UpdateUpDownButtons();
            UpdateEditDeleteButtons();
        }
        /// <summary>
        /// The predicate reads CurrentRuleSourceIndex each time it is evaluated, so a later Refresh
        /// filters by the current source.
        /// </summary>
        void UpdateGridContent() {
            viewSource = CollectionViewSource.GetDefaultView(viewModel.CurrentCollection) as CollectionView;
            grid.ItemsSource = viewSource;
            Func<Object, bool> filter = (item) => {
                return ((IConditionalFormattingViewInfo)item).OwnerIndexes.Contains(viewModel.CurrentRuleSourceIndex);
            };
            viewSource.Filter = new Predicate<object>(filter);
        }
        /// <summary>
        /// Does nothing when the filtered list is empty; otherwise selects the index and scrolls it
        /// into view.
        /// </summary>
        void SelectItem(int itemIndex) {
            if (grid.Items.Count > 0) {
                grid.SelectedIndex = itemIndex;
                grid.ScrollIntoView(grid.SelectedItem);
            }
        }
        /// <summary>
        /// With 3 rows: index 0 enables only Down, index 2 only Up and index 1 both; with no
        /// selection (-1) both are disabled.
        /// </summary>
        void UpdateUpDownButtons() {
            int selectedIndex = grid.SelectedIndex;
            btnUp.IsEnabled = selectedIndex > 0;
            btnDown.IsEnabled = selectedIndex >= 0 && selectedIndex < grid.Items.Count - 1;
        }
        /// <summary>
        /// Edit and Delete are enabled only when the list has rows and one of them is selected.
        /// </summary>
        void UpdateEditDeleteButtons() {
            bool newValue = grid.Items.Count <= 0 || grid.SelectedIndex == -1 ? false : true;
            btnDeleteRule.IsEnabled = newValue;
            btnEditRule.IsEnabled = newValue;
        }
        void ShowNewRuleForm() {
            ShowChildForm(viewModel.CreateNewRuleViewModel());
        }
        void ShowEditRuleForm() {
            var viewInfo = GetViewInfoFromGridView(grid.SelectedIndex);
            ShowChildForm(viewModel.CreateEditRuleViewModel(viewInfo));
        }
        /// <summary>
        /// Does nothing when the view model returns no child view model, or when the control is not
        /// a SpreadsheetControl.
        /// </summary>
        void ShowChildForm(ConditionalFormattingRuleViewModelBase childFormViewModel) {
            if (childFormViewModel == null) return;
            var control = viewModel.Control as SpreadsheetControl;
            if (control == null) return;
            control.ShowNewEditConditionalFormattingRuleForm(childFormViewModel, OnChildFormClosed);
        }
        /// <summary>
        /// The view info of an edited rule is read before the changes are applied. After a new
        /// rule, row 0 is selected; after an edit, the same row index stays selected.
        /// </summary>
        void ApplyChildFormChanges(ConditionalFormattingRuleViewModelBase childFormViewModel) {
            int selectedRuleIndex;
            if (childFormViewModel.IsNewRuleViewModel) {
                selectedRuleIndex = 0;
                viewModel.ApplyNewRuleFormChanges(childFormViewModel);
            } else {
                selectedRuleIndex = grid.SelectedIndex;
                IConditionalFormattingViewInfo viewInfo = GetViewInfoFromGridView(selectedRuleIndex);
                viewModel.ApplyEditRuleFormChanges(childFormViewModel, viewInfo);
            }
            viewSource.Refresh();
            SelectItem(selectedRuleIndex);
            UpdateUpDownButtons();
            UpdateEditDeleteButtons();
        }
        /// <summary>
        /// Swaps the selected rule with its neighbour through the view model, then refreshes and
        /// selects the moved rule at its new row; e.g. Up on row 2 swaps rows 2 and 1 and selects
        /// row 1.
        /// </summary>
        void ExchangeCFRules(int directionExchange) {
            int selectedIndex = grid.SelectedIndex;
            int newIndex = selectedIndex + directionExchange;
            var viewInfo = GetViewInfoFromGridView(selectedIndex);
            var viewInfo2 = GetViewInfoFromGridView(newIndex);
            viewModel.ExchangeRules(viewInfo, viewInfo2);
            viewSource.Refresh();
            SelectItem(newIndex);
            UpdateUpDownButtons();
        }
        /// <summary>
        /// After deletion the row above is selected, or row 0 if the first row was deleted; e.g.
        /// deleting row 3 selects row 2.
        /// </summary>
        void DeleteCFRule() {
            int selectedIndex = grid.SelectedIndex;
            var viewInfo = GetViewInfoFromGridView(selectedIndex);
            viewModel.DeleteRule(viewInfo);
            viewSource.Refresh();
            SelectItem(selectedIndex == 0 ? selectedIndex : selectedIndex - 1);
            UpdateUpDownButtons();
            UpdateEditDeleteButtons();
        }
        #region ReferenceEdits
        /// <summary>
        /// Leaves the rule unchanged when the editor value is null. Otherwise the text goes to
        /// TrySetReference, and the editor then shows viewInfo.Reference, formatted, whatever
        /// TrySetReference did.
        /// </summary>
        void UpdateViewInfoReference(ReferenceEdit referenceEdit) {
            object referenceEditValue = referenceEdit.EditValue;
            if(referenceEditValue == null)
                return;
            var viewInfo = (IConditionalFormattingViewInfo)referenceEdit.DataContext;
            viewModel.TrySetReference(viewInfo, referenceEditValue.ToString());
            referenceEdit.EditValue = GetFormattedReference(viewInfo);
        }
        /// <summary>
        /// A row without data gets an empty string.
        /// </summary>
        string GetFormattedReference(IConditionalFormattingViewInfo viewInfo) {
            if (viewInfo == null)
                return String.Empty;
            return viewModel.GetFormattedReference(viewInfo.Reference);
        }
        #endregion
        /// <summary>
        /// Returns the first NewEditConditionalFormattingRuleControl among the given element's
        /// visual children, or null if there is none.
        /// </summary>
        NewEditConditionalFormattingRuleControl GetNewEditConditionalFormattingRuleControl(DependencyObject control) {
            var visualChildren = control.VisualChildren(false);
            foreach (var child in visualChildren) {
                var result = child as NewEditConditionalFormattingRuleControl;
                if (result != null)
                    return result;
            }
            return null;
        }

        /// <summary>
        /// Only when hosted in a ModelessDXDialog: binds that dialog's Cancel button content to the
        /// view model's CancelButtonCaption, so the caption follows that property.
        /// </summary>
        void BindCancelButtonCaption() {
            var dialog = Parent as ModelessDXDialog;
            if (dialog != null) {
                var binding = new Binding();
                binding.Source = viewModel;
                binding.Path = new PropertyPath("CancelButtonCaption");
                binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                dialog.CancelButton.SetBinding(ContentControl.ContentProperty, binding);
            }
        }
        #endregion
    }
}
