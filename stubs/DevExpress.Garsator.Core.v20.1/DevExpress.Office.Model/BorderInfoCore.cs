// Stand-in for the office engine's border line value (absent framework).
namespace DevExpress.Office.Model {
    public class BorderInfoCore {
        public BorderLineStyle Style { get; set; }
        public int Width { get; set; }
        public System.Drawing.Color Color { get; set; }
    }
}
