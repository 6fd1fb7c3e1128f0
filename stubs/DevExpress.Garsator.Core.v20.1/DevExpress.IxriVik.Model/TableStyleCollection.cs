// Stand-in for the rich-text engine's table style collection (absent framework).
namespace DevExpress.IxriVik.Model {
    public class TableStyleCollection {
        public TableStyle GetStyleByName(string name) {
            return default;
        }
        public TableStyle GetStyleById(string id) {
            return default;
        }
        public void Delete(TableStyle style) {
        }
    }
}
