/*
 * Hosts the format-cells dialog's tab pages and binds them to a view model. The cell-format
 * constructor prepares the alignment and fill pages, while the pivot-table constructor hides the
 * alignment, font, border, fill and protection tabs. ValidateEditors combines the number and
 * alignment checks, and a small struct pairs a border line style with its display text.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Export.Xl;
using DevExpress.XtraSpreadsheet.Forms;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class FormatCellsControl : UserControl {
        public FormatCellsControl(FormatCellsViewModel viewModel) {
            InitializeComponent();
            DataContext = viewModel;
            formatCellsAlignmentControl.MeasureComboBoxes(viewModel);
            formatCellsFillControl.InitializePatternStyleControl();
            formatCellsFillControl.ConvertFillSolidPatternStyle();
        }
        public FormatCellsControl(PivotTableNumberFormatViewModel viewModel) {
            InitializeComponent();
            DataContext = viewModel;
            // Hides the five non-number tabs for the pivot-table number-format case.
            InitializeTabs();
        }
        void InitializeTabs() {
            tabAlignment.Visibility = Visibility.Collapsed;
            tabFont.Visibility = Visibility.Collapsed;
            tabBorder.Visibility = Visibility.Collapsed;
            tabFill.Visibility = Visibility.Collapsed;
            tabProtection.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// Stops at the first failing page: if number validation fails, the alignment editors are
        /// not checked.
        /// </summary>
        public bool ValidateEditors() => formatCellsNumberControl.ValidateEditors() && formatCellsAlignmentControl.ValidateEditors();
    }

    public struct FormatCellsBorderItem {
        XlBorderLineStyle style;
        string content;
        public FormatCellsBorderItem(XlBorderLineStyle style, string content) {
            this.style = style;
            this.content = content;
        }
        public XlBorderLineStyle Style => style;
        public string Content => content;
    }
}
