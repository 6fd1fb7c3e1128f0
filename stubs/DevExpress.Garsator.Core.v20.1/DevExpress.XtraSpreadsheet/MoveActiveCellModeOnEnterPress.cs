// Stand-in for the control suite's active cell move mode (absent framework).
namespace DevExpress.XtraSpreadsheet {
    public enum MoveActiveCellModeOnEnterPress {
        Down
    }
}
