// Stand-in for the control suite's conditional formatting rules manager dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class ConditionalFormattingRulesManagerViewModel {
    }
}
