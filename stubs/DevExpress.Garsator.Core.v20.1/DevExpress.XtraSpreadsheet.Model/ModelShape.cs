// Stand-in for the control suite's drawing shape (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class ModelShape : ModelShapeBase {
        public DocumentModel DocumentModel { get; set; }
        public DevExpress.Office.Drawing.DrawingTextProperties TextProperties { get; set; }
    }
}
