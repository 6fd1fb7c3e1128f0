// Stand-in for the control suite's drawing object model (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class DrawingObject {
        public Worksheet Sheet { get; set; }
        public DevExpress.Office.Drawing.Transform2D Transform2D { get; set; }
    }
}
