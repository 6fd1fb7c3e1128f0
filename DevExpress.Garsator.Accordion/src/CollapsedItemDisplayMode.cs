/*
 * Sets what a collapsed item shows: content with glyph, content alone, or glyph alone.
 */
namespace DevExpress.Garsator.Accordion {
    public enum CollapsedItemDisplayMode {
        ContentAndGlyph, Content, Glyph
    }
}
