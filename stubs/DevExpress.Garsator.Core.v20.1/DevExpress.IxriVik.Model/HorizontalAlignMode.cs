// Stand-in for the rich-text engine's table horizontal alignment (absent framework).
namespace DevExpress.IxriVik.Model {
    public enum HorizontalAlignMode {
    }
}
