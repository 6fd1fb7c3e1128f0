// Stand-in for the rich-text engine's table style gallery helper (absent framework).
using System.Drawing;
using DevExpress.IxriVik.Model;
namespace DevExpress.IxriVik.Internal {
    public static class TableStyleGalleryHelper {
        public static Table GetSourceTable(DocumentModel documentModel) {
            return default;
        }
        public static int CalculateHash(TableStyle style) {
            return default;
        }
        public static Bitmap CreateBitmap(DocumentModel documentModel, Table sourceTable, StyleFormattingBase style, int width, int height, int columnWidth, int rowHeight) {
            return default;
        }
    }
}
