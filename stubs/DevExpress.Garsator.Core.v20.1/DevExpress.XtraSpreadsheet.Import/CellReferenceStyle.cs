// Stand-in for the control suite's cell reference style (absent framework).
namespace DevExpress.XtraSpreadsheet.Import {
    public enum CellReferenceStyle {
    }
}
