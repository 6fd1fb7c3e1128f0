// Stand-in for the control suite's chart model (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    /// <summary>
    /// Clone and GetCalculatedGeometry return null and Dispose does nothing in this stub, whereas
    /// the library's chart copies itself and computes its geometry.
    /// </summary>
    public class Chart : System.IDisposable {
        public DocumentModel DocumentModel { get; set; }
        public DevExpress.Charts.Model.IChartController Controller { get; set; }
        public Chart Clone() { return default; }
        public void Dispose() {
        }
        public DrawingObject DrawingObject { get; set; }
        public DevExpress.Office.Drawing.ShapeProperties ShapeProperties { get; set; }
        public bool BlackAndWhiteMode { get; set; }
        public DevExpress.Office.Drawing.ModelShapeCustomGeometry GetCalculatedGeometry() { return default; }
    }
}
