// Stand-in for the office engine's border (absent framework).
namespace DevExpress.Office.Model {
    public class BorderBase {
        public BorderLineStyle Style { get; set; }
        public BorderInfo Info { get; set; }
    }
}
