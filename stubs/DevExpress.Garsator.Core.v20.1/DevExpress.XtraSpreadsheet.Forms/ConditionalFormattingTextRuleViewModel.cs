// Stand-in for the control suite's conditional formatting text rule dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class ConditionalFormattingTextRuleViewModel : ConditionalFormattingRuleViewModelBase {
    }
}
