// Stand-in for the rich-text engine's width unit type (absent framework).
namespace DevExpress.IxriVik.Model {
    public enum WidthUnitType {
        FiftiethsOfPercent
    }
}
