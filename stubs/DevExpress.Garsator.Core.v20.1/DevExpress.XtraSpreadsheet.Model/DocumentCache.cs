// Stand-in for the control suite's document model cache (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class DocumentCache {
        public DevExpress.Office.Model.ColorModelInfoCache ColorModelInfoCache { get; set; }
    }
}
