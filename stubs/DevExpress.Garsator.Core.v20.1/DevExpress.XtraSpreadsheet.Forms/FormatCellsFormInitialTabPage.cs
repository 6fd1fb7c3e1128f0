// Stand-in for the control suite's format cells dialog tab (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public enum FormatCellsFormInitialTabPage {
        NumberFormat,
        Pattern
    }
}
