// Stand-in for the control suite's workbook style sheet (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class StyleSheet {
        public DevExpress.Office.Model.Palette Palette { get; set; }
        public TableStyleCollection TableStyles { get; set; }
        public CellStyleCollection CellStyles { get; set; }
    }
}
