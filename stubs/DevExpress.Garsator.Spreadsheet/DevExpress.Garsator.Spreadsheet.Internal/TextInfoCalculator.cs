// Stand-in for the control suite's cell style gallery text settings calculator of the spreadsheet assembly (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Internal {
    public static class TextInfoCalculator {
        public static DevExpress.Garsator.Spreadsheet.UI.CellStyleGalleryItemTextSettings CalculateCellStyleGalleryItemTextSettings(System.Drawing.Font font, System.Drawing.Color fontColor, DevExpress.Export.Xl.XlHorizontalAlignment alignment) { return default; }
        public static DevExpress.Office.Drawing.Internal.TextSettings CalculateTextSettings(DevExpress.Office.Drawing.FontInfo fontInfo, System.Drawing.Color foreColor, System.Windows.Media.Color defaultForeColor) { return default; }
    }
}
