// Stand-in for the control suite's function auto-complete suggestion (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class AutoCompleteSuggestedFunction : AutoCompleteSuggestedObject {
        public object Function { get; set; }
    }
}
