// Stand-in for the control suite's shape render helper (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Internal {
    public static class ShapeRenderHelper {
        public static System.Drawing.Rectangle CalculateTextRect(DevExpress.Office.DrawingML.AdjustableRect textRect, System.Drawing.Rectangle bounds, DevExpress.XtraSpreadsheet.Model.DocumentModel documentModel) { return default; }
    }
}
