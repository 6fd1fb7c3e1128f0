// Stand-in for the control suite's built-in cell style names (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public static class BuiltInCellStyleLocalizer {
        public static string GetLocalizedName(int builtInId) { return default; }
    }
}
