/*
 * Shows header and footer choices for page setup with live previews. The PageSetupViewModel is
 * taken from DataContext when the control loads, not passed in; the custom button opens a separate
 * header/footer form, applies its result when allowed, then refreshes previews and rebinds both
 * editors.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.XtraSpreadsheet.Forms;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class PageSetupHeaderFooterControl : UserControl {
        PageSetupViewModel viewModel;
        public PageSetupHeaderFooterControl() {
            InitializeComponent();
        }

        void OnControlLoaded(object sender, RoutedEventArgs e) {
            // Null until Loaded, and null if DataContext is not a PageSetupViewModel.
            this.viewModel = this.DataContext as PageSetupViewModel;
            this.headerPreview.ShowPreview();
            this.footerPreview.ShowPreview();
        }

        void OnHeaderValueChanged(object sender, DevExpress.Garsator.Editors.EditValueChangedEventArgs e) {
            headerPreview.ShowPreview();
        }

        void OnFooterValueChanged(object sender, DevExpress.Garsator.Editors.EditValueChangedEventArgs e) {
            footerPreview.ShowPreview();
        }

        void OnCustomHeaderFooterClick(object sender, RoutedEventArgs e) {
            HeaderFooterViewModel viewModel = new HeaderFooterViewModel(this.viewModel);
            ShowHeaderFooterForm(viewModel);
        }

        void ShowHeaderFooterForm(HeaderFooterViewModel headerFooterViewModel) {
            SpreadsheetControl spreadsheetControl = (SpreadsheetControl)headerFooterViewModel.Control;
            spreadsheetControl.ShowHeaderFooterForm(headerFooterViewModel);
            // The result is read as soon as ShowHeaderFooterForm returns; previews and bindings
            // are refreshed whether or not it was applied.
            if (headerFooterViewModel.IsUpdateAllowed)
                viewModel.UpdateHeaderFooter(headerFooterViewModel);
            headerPreview.ShowPreview();
            footerPreview.ShowPreview();
            SetHeaderFooterBindings();
        }
        void SetHeaderFooterBindings() {
            // Both editors get their lists and bindings set again so they show the values left by
            // UpdateHeaderFooter.
            this.edtHeader.ItemsSource = viewModel.HeaderDisplayValues;
            edtHeader.SetBinding(DevExpress.Garsator.Editors.BaseEdit.EditValueProperty, CreateBinding("HeaderDisplayValue"));
            this.edtFooter.ItemsSource = viewModel.FooterDisplayValues;
            edtFooter.SetBinding(DevExpress.Garsator.Editors.BaseEdit.EditValueProperty, CreateBinding("FooterDisplayValue"));
        }
        System.Windows.Data.Binding CreateBinding(string propertyName) {
            // PropertyChanged pushes each edit into the view model at once instead of on focus
            // loss.
            return new System.Windows.Data.Binding { Source = viewModel, Path = new PropertyPath(propertyName), UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged };
        }
    }
}
