// Stand-in for the control suite's auto-complete suggestion list (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class AutoCompleteSuggestedObjects : System.Collections.Generic.List<AutoCompleteSuggestedObject> {
    }
}
