// Stand-in for the control suite's horizontal alignment (absent framework).
namespace DevExpress.Export.Xl {
    public enum XlHorizontalAlignment {
        Center,
        CenterContinuous,
        Distributed,
        Fill,
        General,
        Justify,
        Left,
        Right
    }
}
