// Stand-in for the control suite's conditional formatting rule view model base (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class ConditionalFormattingRuleViewModelBase : ConditionalFormattingViewModelBase {
        public System.Collections.IEnumerable FormatCellsThatContainTypeList { get; set; }
        public System.Collections.Generic.IEnumerable<object> ConditionalFormattingCellValueOperatorTypeList { get; set; }
        public System.Collections.Generic.IEnumerable<object> ConditionalFormattingTextConditionList { get; set; }
        public System.Collections.Generic.IEnumerable<object> ConditionalFormattingTimePeriodList { get; set; }
    }
}
