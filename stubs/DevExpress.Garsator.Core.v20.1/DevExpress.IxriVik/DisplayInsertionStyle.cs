// Stand-in for the rich-text engine's insertion display style (absent framework).
namespace DevExpress.IxriVik {
    public enum DisplayInsertionStyle {
        Underline,
        DoubleUnderline
    }
}
