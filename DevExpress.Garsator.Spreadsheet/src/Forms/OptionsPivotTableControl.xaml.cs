/*
 * Hosts the pivot table options form, bound to an OptionsPivotTableViewModel. The constructor
 * composes a fixed caption for report filter fields and sizes two editors from the view model's
 * lists; once the tab control loads, the tab grids are sized together.
 */
using DevExpress.Garsator.Spreadsheet.Localization;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Data.Internal;
using DevExpress.Office.Internal;
using DevExpress.Garsator.Core;
using DevExpress.XtraSpreadsheet.Forms;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class OptionsPivotTableControl : UserControl {
        readonly string reportFilterFieldsFullCaption;
        public OptionsPivotTableControl(OptionsPivotTableViewModel viewModel) {
            // Computed once and kept in a readonly field, so the caption does not follow later
            // changes to RowTextVisible.
            this.reportFilterFieldsFullCaption = PrepareCaption(viewModel);
            InitializeComponent();
            DataContext = viewModel;
            // Must follow InitializeComponent, which creates edtFilterAreaMode and
            // edtMissingItemLimitMode.
            WidthMeasurer.SetDesiredWidth(edtFilterAreaMode, viewModel.FieldsReportFilterList);
            WidthMeasurer.SetDesiredWidth(edtMissingItemLimitMode, viewModel.MissingItemsLimitList);
        }
        public string ReportFilterFieldsFullCaption { get { return reportFilterFieldsFullCaption; } }
        string PrepareCaption(OptionsPivotTableViewModel viewModel) {
            string value1 = GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_OptionsPivotTableLayoutAndFormatReportFilterFields);
            string value2 = viewModel.RowTextVisible ? GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_OptionsPivotTableLayoutAndFormatRow) : GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_OptionsPivotTableLayoutAndFormatColumn);
            // With RowTextVisible true this yields the filter-fields caption, a space, then the
            // row caption; otherwise it ends with the column caption.
            return string.Format("{0} {1}", value1, value2);
        }
        void tabControl_Loaded(object sender, RoutedEventArgs e) {
            WidthMeasurer.SetDesiredTabWidth(new Grid[] { tabLayoutAndFormatGrid, tabTotalsAndFiltersGrid, tabDisplayGrid, tabPrintingGrid, tabDataGrid });
            // The alt text grid is left out of the array and takes whatever width the layout grid
            // has after that call.
            tabAltTextGrid.Width = tabLayoutAndFormatGrid.Width;
        }
    }
}
