// Stand-in for the rich-text engine's vertical alignment (absent framework).
namespace DevExpress.IxriVik.Model {
    public enum VerticalAlignment {
        Top,
        Center,
        Bottom
    }
}
