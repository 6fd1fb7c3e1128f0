// Stand-in for the control suite's drawing shape style (absent framework).
namespace DevExpress.Office.Drawing {
    public class ShapeStyle {
        public DevExpress.XtraSpreadsheet.Model.DocumentModel DocumentModel { get; set; }
        public DrawingColor FontColor { get; set; }
        public DevExpress.Export.Xl.XlFontSchemeStyles FontReferenceIdx { get; set; }
    }
}
