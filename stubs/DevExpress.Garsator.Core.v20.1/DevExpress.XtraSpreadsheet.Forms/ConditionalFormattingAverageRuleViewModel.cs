// Stand-in for the control suite's conditional formatting average rule dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class ConditionalFormattingAverageRuleViewModel : ConditionalFormattingRuleViewModelBase {
    }
}
