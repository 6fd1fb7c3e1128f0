// Stand-in for the rich-text engine's RichEditFormattingMarkVisibility setting (absent framework).
namespace DevExpress.IxriVik {
    public enum RichEditFormattingMarkVisibility {
        Auto
    }
}
