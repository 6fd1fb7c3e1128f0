// Stand-in for the control suite's auto-complete suggestion (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class AutoCompleteSuggestedObject {
        public string Name { get; set; }
        public AutoCompleteSuggestedObjectType ObjectType { get; set; }
    }
}
