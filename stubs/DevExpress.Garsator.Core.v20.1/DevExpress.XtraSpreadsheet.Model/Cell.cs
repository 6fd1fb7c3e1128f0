// Stand-in for the control suite's cell model (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class Cell {
        public static System.Drawing.Color GetBackgroundColor(IActualFillInfo fill) { return default; }
    }
}
