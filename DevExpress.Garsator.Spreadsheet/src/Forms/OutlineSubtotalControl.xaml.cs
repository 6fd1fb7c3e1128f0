/*
 * Lets the user pick which columns get subtotals and keeps the view model's SubtotalColumnIndices
 * in step with that selection. The control preselects the last column, rebuilds the index list on
 * every selection change, and enables the OK button of its enclosing dialog only while some column
 * is selected. The dialog reuses its No button as Remove All, which calls the view model's
 * RemoveAll.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Data.Helpers;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.Garsator.Spreadsheet.Localization;
using DevExpress.XtraSpreadsheet.Forms;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class OutlineSubtotalControl : UserControl {
        OutlineSubtotalViewModel viewModel;
        OutlineSubtotalDXDialog parent;
        public OutlineSubtotalControl(OutlineSubtotalViewModel viewModel) {
            InitializeComponent();
            this.viewModel = viewModel;
            this.DataContext = viewModel;
            InitializeForm();
        }
        void InitializeForm() {
            // With three column names, lastIndex is 2, so the third column is preselected and the
            // index list becomes just {2}.
            int lastIndex = viewModel.ColumnNames.Count - 1;
            this.lbColumnIndex.SelectedIndex = lastIndex;
            viewModel.SubtotalColumnIndices.Clear();
            viewModel.SubtotalColumnIndices.Add(lastIndex);
        }
        void OnEditValueChanged(object sender, EditValueChangedEventArgs e) {
            viewModel.SubtotalColumnIndices.Clear();
            var columnNames = lbColumnIndex.ItemsSource as System.Collections.Generic.List<string>;
            // Indices are looked up by name, so two columns with the same name both map to the
            // first one's index.
            foreach (string columnName in lbColumnIndex.SelectedItems) {
                viewModel.SubtotalColumnIndices.Add(columnNames.IndexOf(columnName));
            }
            // parent stays null until OnApplyTemplate finds the dialog, so earlier selection
            // changes leave the button alone.
            if (parent != null)
                parent.OkButton.IsEnabled = viewModel.SubtotalColumnIndices.Count > 0;
        }
        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
            parent = LayoutHelper.FindParentObject<OutlineSubtotalDXDialog>(this);
        }
    }
    public class OutlineSubtotalDXDialog : CustomDXDialog {
        OutlineSubtotalViewModel viewModel;
        public OutlineSubtotalDXDialog(string title, OutlineSubtotalViewModel viewModel) : base(title) {
            this.viewModel = viewModel;
        }
        /// <summary>
        /// The base dialog's No button serves as Remove All.
        /// </summary>
        Button RemoveAllButton { get { return NoButton; } }
        void SubscribeEvents() {
            RemoveAllButton.Click += RemoveAllButton_Click;
        }
        protected override void ApplyDialogButtonProperty() {
            base.ApplyDialogButtonProperty();
            SetButtonVisibilities(true, true, false, true, false);
        }
        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
            // Runs after base.OnApplyTemplate so the button from the template exists; SetupButton
            // skips a null button.
            SetupButton(RemoveAllButton, SpreadsheetControlStringId.Caption_OutlineSubtotalFormRemoveAll);
            this.SubscribeEvents();
        }
        void SetupButton(Button button, SpreadsheetControlStringId stringId) {
            if (button == null) return;
            button.Content = GarsatorSpreadsheetLocalizer.GetString(stringId);
        }
        void RemoveAllButton_Click(object sender, RoutedEventArgs e) {
            viewModel.RemoveAll();
        }
    }
}
