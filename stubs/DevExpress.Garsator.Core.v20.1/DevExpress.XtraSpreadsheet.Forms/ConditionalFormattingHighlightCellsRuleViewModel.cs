// Stand-in for the control suite's conditional formatting highlight cells rule dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class ConditionalFormattingHighlightCellsRuleViewModel : ConditionalFormattingRuleViewModelBase {
    }
}
