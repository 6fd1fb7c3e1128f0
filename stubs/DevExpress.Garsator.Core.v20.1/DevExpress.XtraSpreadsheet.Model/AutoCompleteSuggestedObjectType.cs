// Stand-in for the control suite's auto-complete suggestion kind (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public enum AutoCompleteSuggestedObjectType {
        Function,
        Name,
        Table
    }
}
