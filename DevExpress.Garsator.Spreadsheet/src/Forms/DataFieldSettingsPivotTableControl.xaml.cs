/*
 * Shows a pivot table data field's settings and wires the base field and base item list boxes to
 * the view model in code. The list sources and selected-item bindings are set here instead of in
 * XAML. A change of base field rebuilds the base item table and resets the selection to item 0.
 * The base item list is filled only while the view model reports BaseItemEnabled. It is refreshed
 * when the show-data-as editor pushes a value and when the tab at index 1 is selected.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using DevExpress.XtraSpreadsheet.Forms;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Editors;
using DevExpress.Office.Model;
namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class DataFieldSettingsPivotTableControl : UserControl {
        DataFieldSettingsPivotTableViewModel viewModel;
        public DataFieldSettingsPivotTableControl(DataFieldSettingsPivotTableViewModel viewModel) {
            InitializeComponent();
            this.viewModel = viewModel;
            DataContext = viewModel;
            SubscribeEvents();
            BaseFieldItemSourceBinding();
            BaseFieldSelectedItemBinding();
        }
        void SubscribeEvents() {
            viewModel.BaseFieldChanged += BaseFieldChanged;
            tabControl.SelectionChanged += OnSelectionChanged;
        }
        void BaseFieldChanged(object sender, System.EventArgs e) {
            // The base item table is rebuilt from the newly chosen field before anything is bound,
            // so the list and the name lookup below read the new field's items.
            viewModel.BaseItemTable = viewModel.PopulateBaseItemTable(viewModel.BaseField, false);
            if (viewModel.BaseItemEnabled)
                BaseItemItemSourceBinding();
            // The index is reset to 0 and its display name is derived from it. The selected-item
            // binding is then recreated so the list box picks up that name.
            viewModel.BaseItem = 0;
            viewModel.BaseItemName = viewModel.GetBaseItemNameStringByInt(viewModel.BaseItem);
            BaseItemSelectedItemBinding();
        }
        void edtShowDataAs_SourceUpdated(object sender, DataTransferEventArgs e) {
            InitializeBaseItemEnabled();
        }
        void OnSelectionChanged(object sender, TabControlSelectionChangedEventArgs e) {
            if (e.NewSelectedIndex == 1)
                InitializeBaseItemEnabled();
        }
        void InitializeBaseItemEnabled() {
            if (viewModel.BaseItemEnabled) {
                // The list is cleared first in both branches. While base items are disabled it
                // stays empty, and while they are enabled it is repopulated with fresh bindings.
                lbBaseItem.ItemsSource = null;
                BaseItemItemSourceBinding();
                BaseItemSelectedItemBinding();
                return;
            }
            lbBaseItem.ItemsSource = null;
        }
        void BaseFieldItemSourceBinding() {
            lbBaseField.ItemsSource = viewModel.BaseFieldNameValues;
        }
        void BaseFieldSelectedItemBinding() {
            // The binding path is a string, so renaming BaseFieldName on the view model breaks it
            // only at runtime, as a binding error.
            Binding baseFieldSelectedItemBinding = new Binding();
            baseFieldSelectedItemBinding.Source = viewModel;
            baseFieldSelectedItemBinding.Path = new PropertyPath("BaseFieldName");
            lbBaseField.SetBinding(ListBoxEdit.SelectedItemProperty, baseFieldSelectedItemBinding);
        }
        void BaseItemItemSourceBinding() {
            lbBaseItem.ItemsSource = viewModel.BaseItemTableValues;
        }
        void BaseItemSelectedItemBinding() {
            Binding baseItemSelectedItemBinding = new Binding();
            baseItemSelectedItemBinding.Source = viewModel;
            baseItemSelectedItemBinding.Path = new PropertyPath("BaseItemName");
            lbBaseItem.SetBinding(ListBoxEdit.SelectedItemProperty, baseItemSelectedItemBinding);
        }
    }
}
