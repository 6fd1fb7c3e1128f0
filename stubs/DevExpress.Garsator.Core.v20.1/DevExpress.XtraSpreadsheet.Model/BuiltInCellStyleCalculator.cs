// Stand-in for the control suite's built-in cell style categories (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public static class BuiltInCellStyleCalculator {
        public static StyleCategory GetStyleCategory(CellStyleBase style) { return default; }
    }
}
