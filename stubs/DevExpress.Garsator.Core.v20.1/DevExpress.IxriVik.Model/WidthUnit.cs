// Stand-in for the rich-text engine's width unit (absent framework).
namespace DevExpress.IxriVik.Model {
    public class WidthUnit {
        public WidthUnitType Type { get; set; }
        public int Value { get; set; }
    }
}
