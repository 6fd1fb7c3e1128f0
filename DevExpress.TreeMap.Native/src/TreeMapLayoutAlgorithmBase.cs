/*
 * Enumerates four corner-to-corner layout directions and three slice-and-dice layout modes, one of
 * them Auto.
 */
namespace DevExpress.TreeMap.Native {
    public enum LayoutAlgorithmDirection { TopLeftToBottomRight, BottomLeftToTopRight, TopRightToBottomLeft, BottomRightToTopLeft }
    public enum SliceAndDiceAlgorithmLayoutMode { Auto, Vertical, Horizontal }
}
