// Stand-in for the rich-text engine's formatting display mode (absent framework).
namespace DevExpress.IxriVik {
    public enum DisplayFormatting {
        None
    }
}
