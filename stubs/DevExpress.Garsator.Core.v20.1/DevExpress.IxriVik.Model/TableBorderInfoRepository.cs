// Stand-in for the rich-text engine's table border info repository (absent framework).
using DevExpress.Office.Model;
namespace DevExpress.IxriVik.Model {
    public class TableBorderInfoRepository {
        public BorderInfo CreateBorderInfo(DocumentModel documentModel) {
            return default;
        }
    }
}
