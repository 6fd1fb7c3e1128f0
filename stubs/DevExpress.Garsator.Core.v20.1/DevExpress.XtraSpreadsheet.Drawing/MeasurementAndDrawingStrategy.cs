// Stand-in for the control suite's measurement and drawing strategy (absent framework).
namespace DevExpress.XtraSpreadsheet.Drawing {
    public abstract class MeasurementAndDrawingStrategy {
        protected MeasurementAndDrawingStrategy(DevExpress.XtraSpreadsheet.Model.DocumentModel documentModel) {
        }
        public DevExpress.XtraSpreadsheet.Model.DocumentModel DocumentModel { get; set; }
        public abstract DevExpress.Office.Drawing.FontCacheManager CreateFontCacheManager();
    }
}
