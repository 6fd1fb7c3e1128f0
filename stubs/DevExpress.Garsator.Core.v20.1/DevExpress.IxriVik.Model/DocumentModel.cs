// Stand-in for the rich-text engine's document model (absent framework).
namespace DevExpress.IxriVik.Model {
    public class DocumentModel {
        public object Encryption { get; set; }
        public TableStyleCollection TableStyles { get; set; }
        public PieceTable ActivePieceTable { get; set; }
        public PieceTable MainPieceTable { get; set; }
        public DocumentSettings DocumentSettings { get; set; }
        public TableBorderInfoRepository TableBorderInfoRepository { get; set; }
        public DocumentCache Cache { get; set; }
        public System.Drawing.Color GetColor(int colorIndex) {
            return default;
        }
    }
}
