// Stand-in for the control suite's bar item display mode (absent framework).
namespace DevExpress.Garsator.Bars {
    public enum BarItemDisplayMode { ContentAndGlyph, Content }
}
