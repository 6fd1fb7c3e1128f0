/*
 * Sizes the "format cells that contain" editors to fit their item lists whenever the data context
 * changes, then gives the first two grid columns the measured widths of the type and operator
 * editors. The handler reads every list through ViewModel, so it assumes the data context is a
 * ConditionalFormattingRuleViewModelBase.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Editors;
using DevExpress.XtraSpreadsheet.Forms;
using DevExpress.XtraSpreadsheet.Localization;
using DevExpress.XtraSpreadsheet.Model;
using DevExpress.Office.Internal;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class FormatCellsThatContainControl : UserControl {
        /// <summary>
        /// A data context of another type makes this cast throw, and a null one makes the handler
        /// below fail when it reads the lists.
        /// </summary>
        ConditionalFormattingRuleViewModelBase ViewModel { get { return (ConditionalFormattingRuleViewModelBase)this.DataContext; } }
        public FormatCellsThatContainControl() {
            InitializeComponent();
        }
        void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e) {
            WidthMeasurer.SetDesiredWidth(this.edtFormatCellsThatContainType, ViewModel.FormatCellsThatContainTypeList);
            WidthMeasurer.SetDesiredWidth(new ComboBoxEdit[] { this.edtCellValueOperatorType, this.edtTextCondition, this.edtTimePeriod },
                                          new IEnumerable<object>[] { ViewModel.ConditionalFormattingCellValueOperatorTypeList, ViewModel.ConditionalFormattingTextConditionList, ViewModel.ConditionalFormattingTimePeriodList });
            
            // These widths come from the editors after SetDesiredWidth has run above, so the
            // column sizing must stay after the measuring.
            this.firstColumn.Width = new GridLength(this.edtFormatCellsThatContainType.Width);
            this.secondColumn.Width = new GridLength(this.edtCellValueOperatorType.Width);
        }
    }
}
