// Stand-in for the control suite's conditional formatting between rule dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class ConditionalFormattingBetweenRuleViewModel : ConditionalFormattingRuleViewModelBase {
    }
}
