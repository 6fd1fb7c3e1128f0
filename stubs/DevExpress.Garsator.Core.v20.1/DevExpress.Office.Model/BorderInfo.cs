// Stand-in for the office engine's border info (absent framework).
using DevExpress.IxriVik.Model;
namespace DevExpress.Office.Model {
    public class BorderInfo {
        public BorderLineStyle Style { get; set; }
        public int Width { get; set; }
        public System.Drawing.Color GetColor(DocumentModel documentModel) {
            return default;
        }
    }
}
