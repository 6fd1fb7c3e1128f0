// Stand-in for the control suite's conditional formatting date occurring rule dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class ConditionalFormattingDateOccurringRuleViewModel : ConditionalFormattingRuleViewModelBase {
        public System.Collections.IEnumerable Conditions { get; set; }
    }
}
