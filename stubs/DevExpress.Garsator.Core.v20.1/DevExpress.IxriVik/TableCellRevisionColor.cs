// Stand-in for the rich-text engine's table cell revision color (absent framework).
namespace DevExpress.IxriVik {
    public enum TableCellRevisionColor {
        LightBlue,
        LightOrange,
        LightYellow,
        Pink
    }
}
