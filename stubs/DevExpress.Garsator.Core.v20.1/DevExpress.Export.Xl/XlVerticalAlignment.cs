// Stand-in for the control suite's vertical alignment (absent framework).
namespace DevExpress.Export.Xl {
    public enum XlVerticalAlignment {
        Bottom,
        Center,
        Distributed,
        Justify,
        Top
    }
}
