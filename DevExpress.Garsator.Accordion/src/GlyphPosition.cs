/*
 * Sets where the glyph goes relative to the content: none, left, right or top.
 */
namespace DevExpress.Garsator.Accordion {
    public enum GlyphPosition {
        None, Left, Right, Top
    }
}
