// Stand-in for the control suite's conditional formatting rule view model base (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class ConditionalFormattingRuleViewModelBase : ConditionalFormattingViewModelBase {
    }
}
