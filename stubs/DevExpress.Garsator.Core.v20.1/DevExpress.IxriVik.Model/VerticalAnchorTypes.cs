// Stand-in for the rich-text engine's table vertical anchor (absent framework).
namespace DevExpress.IxriVik.Model {
    public enum VerticalAnchorTypes {
        Paragraph,
        Margin
    }
}
