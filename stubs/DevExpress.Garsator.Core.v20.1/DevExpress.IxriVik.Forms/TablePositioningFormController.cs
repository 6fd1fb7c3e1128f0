// Stand-in for the rich-text engine's table positioning form controller (absent framework).
using DevExpress.IxriVik.Model;
namespace DevExpress.IxriVik.Forms {
    public class TablePositioningFormController {
        public int? OffsetXRelative { get; set; }
        public int? OffsetYRelative { get; set; }
        public HorizontalAlignMode? HorizontalAlign { get; set; }
        public VerticalAlignMode? VerticalAlign { get; set; }
        public HorizontalAnchorTypes? HorizontalAnchorType { get; set; }
        public VerticalAnchorTypes? VerticalAnchorType { get; set; }
        public bool MoveWithText { get; set; }
        public int MarginLeft { get; set; }
        public int MarginTop { get; set; }
        public int MarginRight { get; set; }
        public int MarginBottom { get; set; }
        public void SetMoveWithText(bool value) {
        }
        public void ApplyChanges() {
        }
    }
}
