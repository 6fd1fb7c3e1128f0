// Stand-in for the control suite's table style preview painter (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class TableStyleViewInfoPainter {
        public TableStyleViewInfoPainter(System.Windows.Media.DrawingContext dc) {
        }
        public ITableStyleViewInfo Info { get; set; }
        public void Draw(System.Windows.Rect bounds) {
        }
    }
}
