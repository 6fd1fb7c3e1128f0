// Stand-in for the control suite's insert table UI command (absent framework).
namespace DevExpress.XtraSpreadsheet.Commands {
    public class InsertTableUICommand {
        public static string GetReferenceCommon(DevExpress.XtraSpreadsheet.Model.CellRange range, DevExpress.XtraSpreadsheet.Model.WorkbookDataContext context) { return default; }
    }
}
