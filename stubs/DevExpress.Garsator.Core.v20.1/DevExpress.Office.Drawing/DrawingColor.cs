// Stand-in for the control suite's drawing color (absent framework).
namespace DevExpress.Office.Drawing {
    public class DrawingColor {
        public static DrawingColor Create(DevExpress.XtraSpreadsheet.Model.DocumentModel documentModel, DrawingColorModelInfo info) { return default; }
        public bool IsEmpty { get; set; }
        public System.Drawing.Color FinalColor { get; set; }
    }
}
