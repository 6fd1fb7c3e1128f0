/*
 * Shows the pivot table sort options dialog and registers itself as the view model's
 * SortOptionsForm, so the model can show it and push results back through ISortOptionsForm. After
 * the template is applied, the dialog's No button is relabeled and reused as a "more options"
 * button. Clicking it opens a second form whose view model is built from this one. That form's
 * values come back through Update. A close that follows a No result is cancelled and the window is
 * hidden instead.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Core;
using DevExpress.XtraSpreadsheet.Forms;
namespace DevExpress.Garsator.Spreadsheet.Forms {
    public class PivotTableSortOptionsDXDialog : Internal.CustomDXDialog, ISortOptionsForm {
        PivotTableSortOptionsViewModel viewModel;
        /// <summary>
        /// Holds the result of the last button click, recorded in OnButtonClick and read when the
        /// window is closing.
        /// </summary>
        MessageBoxResult messageBoxResult;
        public PivotTableSortOptionsDXDialog(string title, PivotTableSortOptionsViewModel viewModel)
            : base(title)
        {
            this.viewModel = viewModel;
            this.viewModel.SortOptionsForm = this;
        }
        public override bool HasCustomFooter {
            get { return true; }
        }
        /// <summary>
        /// The standard No button is reused as the "more options" button, so its click and result
        /// both come from NoButton.
        /// </summary>
        Button ShowMoreOptionsDialog {
            get { return NoButton; }
        }
        protected override void ApplyDialogButtonProperty() {
            base.ApplyDialogButtonProperty();
            SetButtonVisibilities(true, true, false, true, false);
        }
        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
            SetupButton(SpreadsheetControlStringId.Caption_PivotTableSortOptionsMoreOptions);
            InitializeButtons(ShowMoreOptionsDialog);
            SubscribeEvents();
        }
        /// <summary>
        /// The result is stored before the base call so it is already set if the base handler
        /// starts closing the window.
        /// </summary>
        protected override void OnButtonClick(bool? result, MessageBoxResult messageBoxResult) {
            this.messageBoxResult = messageBoxResult;
            base.OnButtonClick(result, messageBoxResult);
        }
        void SetupButton(SpreadsheetControlStringId stringId) {
            if (ShowMoreOptionsDialog == null)
                return;
            ShowMoreOptionsDialog.Content = Localization.GarsatorSpreadsheetLocalizer.GetString(stringId);
        }
        void SubscribeEvents() {
            // Events are attached in OnApplyTemplate, so the button lookup here depends on the
            // template having been applied.
            ShowMoreOptionsDialog.Click += ShowMoreSortOptionsDialog_Click;
            Closing += OnClosingForm;
        }
        void OnClosingForm(object sender, System.ComponentModel.CancelEventArgs e) {
            // A No result means the "more options" button was pressed. The close is therefore
            // cancelled and the dialog only hidden, so this same instance can be shown again.
            if (messageBoxResult == MessageBoxResult.No) {
                e.Cancel = true;
                Hide();
            }
        }
        void ShowMoreSortOptionsDialog_Click(object sender, RoutedEventArgs e) {
            // Reference is refreshed before the more-options view model is constructed from this
            // view model.
            viewModel.Reference = viewModel.GetReference();
            PivotTableMoreSortOptionsViewModel paneViewModel = new PivotTableMoreSortOptionsViewModel(this.viewModel);
            viewModel.Control.ShowPivotTableMoreSortOptionsForm(paneViewModel);
        }
        /// <summary>
        /// Shows the dialog modally through the base ShowDialog.
        /// </summary>
        void ISortOptionsForm.Show() { base.ShowDialog(); }
        void ISortOptionsForm.Update(PivotTableMoreSortOptionsViewModel viewModel) {
            this.viewModel.HasSortingByDataField = viewModel.HasSortingByDataField;
            this.viewModel.SortingDataFieldIndex = viewModel.SortingDataFieldIndex;
            // Only one sorting-field property is updated: the ascending one when SortTypeAscending
            // is set, otherwise the descending one. Both are filled from the returned
            // SortingDataFieldIndex.
            if (this.viewModel.SortTypeAscending)
                this.viewModel.SortingFieldIndexAscending = this.viewModel.GetSortingFieldStringByInt(viewModel.SortingDataFieldIndex);
            else
                this.viewModel.SortingFieldIndexDescending = this.viewModel.GetSortingFieldStringByInt(viewModel.SortingDataFieldIndex);
            this.viewModel.SortAutomatically = viewModel.SortAutomatically;
            this.viewModel.SortByGrandTotal = viewModel.SortByGrandTotal;
            this.viewModel.Reference = viewModel.Reference;
            this.viewModel.Selection = viewModel.Selection;
            this.viewModel.ItemReferences = viewModel.ItemReferences;
            this.viewModel.Axis = viewModel.Axis;
        }
    }
}
