// Stand-in for the rich-text engine's table vertical alignment (absent framework).
namespace DevExpress.IxriVik.Model {
    public enum VerticalAlignMode {
        None
    }
}
