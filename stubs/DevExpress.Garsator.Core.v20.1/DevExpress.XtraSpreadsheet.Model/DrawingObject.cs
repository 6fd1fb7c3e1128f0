// Stand-in for the control suite's drawing object model (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class DrawingObject {
        public Worksheet Sheet { get; set; }
    }
}
