// Stand-in for the rich-text engine's table positioning enumeration (absent framework).
namespace DevExpress.IxriVik.Model {
    public enum VerticalAlignMode { None }
}
