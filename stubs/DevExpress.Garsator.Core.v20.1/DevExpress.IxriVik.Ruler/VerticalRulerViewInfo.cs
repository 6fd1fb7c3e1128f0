// Stand-in for the rich-text engine's vertical ruler view info (absent framework).
namespace DevExpress.IxriVik.Ruler {
    public class VerticalRulerViewInfo : RulerViewInfoBase {
        public VerticalRulerViewInfo(IVerticalRulerControl control, SectionProperties sectionProperties, bool isMainPieceTable, object tableVerticalPositions, object tableCellViewInfo) {
        }
        public object TableVerticalPositions { get; set; }
        public object TableCellViewInfo { get; set; }
    }
}
