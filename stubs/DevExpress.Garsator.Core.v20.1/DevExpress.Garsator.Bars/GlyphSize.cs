// Stand-in for the control suite's bar glyph size (absent framework).
namespace DevExpress.Garsator.Bars {
    public enum GlyphSize {
        Small
    }
}
