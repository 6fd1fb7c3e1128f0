// Stand-in for the rich-text engine's deletion display style (absent framework).
namespace DevExpress.IxriVik {
    public enum DisplayDeletionStyle {
        Strikethrough,
        DoubleStrikethrough
    }
}
