// Stand-in for the control suite's merged gradient fill (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class MergedGradientFill {
        public System.Drawing.Color GetFirstStopColor(DocumentModel documentModel) { return default; }
        public System.Drawing.Color GetSecondStopColor(DocumentModel documentModel) { return default; }
    }
}
