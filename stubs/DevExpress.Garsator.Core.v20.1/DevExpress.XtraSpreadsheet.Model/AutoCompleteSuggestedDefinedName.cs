// Stand-in for the control suite's defined name auto-complete suggestion (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class AutoCompleteSuggestedDefinedName : AutoCompleteSuggestedObject {
        public DefinedName DefinedName { get; set; }
    }
}
