// Stand-in for the rich-text engine's table style (absent framework).
namespace DevExpress.IxriVik.Model {
    public class TableStyle {
        public bool Deleted { get; set; }
        public TableStyle Parent { get; set; }
        public DocumentModel DocumentModel { get; set; }
        public string StyleName { get; set; }
        public bool IsParentValid(TableStyle style) {
            return default;
        }
    }
}
