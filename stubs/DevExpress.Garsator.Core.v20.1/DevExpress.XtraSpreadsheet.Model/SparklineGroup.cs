// Stand-in for the control suite's sparkline group model (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class SparklineGroup {
        public DocumentModel DocumentModel { get; set; }
    }
}
