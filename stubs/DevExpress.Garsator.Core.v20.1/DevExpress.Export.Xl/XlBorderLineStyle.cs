// Stand-in for the control suite's border line style (absent framework).
namespace DevExpress.Export.Xl {
    public enum XlBorderLineStyle {
        DashDot,
        DashDotDot,
        Dashed,
        Dotted,
        Hair,
        MediumDashDot,
        MediumDashDotDot,
        MediumDashed,
        None,
        SlantDashDot,
        Thin
    }
}
