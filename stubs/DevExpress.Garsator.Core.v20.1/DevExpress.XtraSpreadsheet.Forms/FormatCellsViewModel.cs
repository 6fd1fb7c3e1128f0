// Stand-in for the control suite's format cells dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class FormatCellsViewModel {
        public System.Collections.IEnumerable HorizontalAlignments { get; set; }
        public System.Collections.IEnumerable VerticalAlignments { get; set; }
        public System.Collections.IEnumerable TextDirections { get; set; }
    }
}
