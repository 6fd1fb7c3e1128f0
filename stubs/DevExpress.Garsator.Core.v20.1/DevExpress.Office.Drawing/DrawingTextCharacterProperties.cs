// Stand-in for the control suite's text run properties (absent framework).
namespace DevExpress.Office.Drawing {
    public class DrawingTextCharacterProperties {
        public DevExpress.XtraSpreadsheet.Model.DocumentModel DocumentModel { get; set; }
        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public int FontSize { get; set; }
        public DrawingTextCharacterOptions Options { get; set; }
        public System.Globalization.CultureInfo Language { get; set; }
        public DrawingTextFont Latin { get; set; }
        public IDrawingFill Fill { get; set; }
        public Outline Outline { get; set; }
    }
}
