// Stand-in for the rich-text engine's document model (absent framework).
namespace DevExpress.IxriVik.Model {
    public class DocumentModel {
        public object Encryption { get; set; }
        public TableStyleCollection TableStyles { get; set; }
    }
}
