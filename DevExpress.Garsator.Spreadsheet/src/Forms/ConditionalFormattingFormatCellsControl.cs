/*
 * Hosts the tabbed format cells editor of a conditional formatting rule. Clearing resets the view
 * model, then drops list selections that no longer match a value. The affected tab is found from
 * the tab control's selected index.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Core;
using DevExpress.XtraSpreadsheet.Forms;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class ConditionalFormattingFormatCellsControl : UserControl {
        readonly ConditionalFormattingFormatCellsViewModel viewModel;
        public ConditionalFormattingFormatCellsControl(ConditionalFormattingFormatCellsViewModel viewModel) {
            InitializeComponent();
            this.viewModel = viewModel;
            this.DataContext = viewModel;
        }
        /// <summary>
        /// Casts the selected index straight to the enum, so the tab order must match the enum
        /// values.
        /// </summary>
        FormatCellsFormInitialTabPage CurrentTab {
            get { return (FormatCellsFormInitialTabPage)tabControl.SelectedIndex; }
        }
        void btnClear_Click(object sender, RoutedEventArgs e) {
            this.viewModel.Clear();
            UnselectNumberCategory();
            UnselectFillPatternStyle();
        }
        /// <summary>
        /// SelectionChanged can fire inside InitializeComponent, before the viewModel field is
        /// assigned, hence the null check.
        /// </summary>
        void tabControl_SelectionChanged(object sender, TabControlSelectionChangedEventArgs e) {
            if (this.viewModel != null)
                UnselectNumberCategory();
        }
        /// <summary>
        /// Clears the category list selection only on the number format tab, and only when no
        /// number format is set.
        /// </summary>
        void UnselectNumberCategory() {
            if (CurrentTab == FormatCellsFormInitialTabPage.NumberFormat && this.viewModel.NumberFormatViewModel.NumberFormat == null)
                numberFormatControl.lstCategory.SelectedIndex = -1;
        }
        void UnselectFillPatternStyle() {
            if (CurrentTab == FormatCellsFormInitialTabPage.Pattern)
                fillControl.UnselectPatternStyle();
        }
    }
}
