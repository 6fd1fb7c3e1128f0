// Stand-in for the control suite's conditional formatting duplicate values rule dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class ConditionalFormattingDuplicateValuesRuleViewModel : ConditionalFormattingRuleViewModelBase {
        public System.Collections.IEnumerable Conditions { get; set; }
    }
}
