// Stand-in for the control suite's menu item helper (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Menu.Internal {
    public static class MenuItemHelper {
        public static bool AllowUseSvgImages(DevExpress.Garsator.Spreadsheet.SpreadsheetControl control) { return default; }
    }
}
