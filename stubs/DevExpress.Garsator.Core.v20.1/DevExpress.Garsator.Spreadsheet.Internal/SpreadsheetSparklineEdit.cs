// Stand-in for the control suite's spreadsheet sparkline editor (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Internal {
    public class SpreadsheetSparklineEdit : DevExpress.Garsator.Editors.SparklineEdit {
    }
}
