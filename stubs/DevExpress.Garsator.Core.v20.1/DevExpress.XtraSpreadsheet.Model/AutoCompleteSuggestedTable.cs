// Stand-in for the control suite's table auto-complete suggestion (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class AutoCompleteSuggestedTable : AutoCompleteSuggestedObject {
        public Table Table { get; set; }
    }
}
