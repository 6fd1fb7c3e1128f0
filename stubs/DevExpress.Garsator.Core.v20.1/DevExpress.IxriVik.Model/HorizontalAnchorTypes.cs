// Stand-in for the rich-text engine's table horizontal anchor (absent framework).
namespace DevExpress.IxriVik.Model {
    public enum HorizontalAnchorTypes {
        Column
    }
}
