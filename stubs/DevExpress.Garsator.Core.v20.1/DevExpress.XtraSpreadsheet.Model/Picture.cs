// Stand-in for the control suite's picture drawing object (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class Picture {
        public DrawingObject DrawingObject { get; set; }
        public DevExpress.Office.Drawing.OfficeImage Image { get; set; }
    }
}
