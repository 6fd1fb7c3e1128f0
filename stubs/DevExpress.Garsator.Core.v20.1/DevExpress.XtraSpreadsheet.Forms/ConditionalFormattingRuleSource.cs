// Stand-in for the control suite's conditional formatting rule source of the rules manager (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class ConditionalFormattingRuleSource {
        public string Caption { get; set; }
        public int SheetIndex { get; set; }
    }
}
