// Stand-in for the rich-text engine's paragraph alignment (absent framework).
namespace DevExpress.IxriVik.Model {
    public enum ParagraphAlignment {
        Left,
        Center,
        Right
    }
}
