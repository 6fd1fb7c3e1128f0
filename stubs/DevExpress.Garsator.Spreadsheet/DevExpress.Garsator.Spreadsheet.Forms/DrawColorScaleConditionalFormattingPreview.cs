// Stand-in for the control suite's color scale rule preview drawer of the spreadsheet assembly (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Forms {
    public class DrawColorScaleConditionalFormattingPreview : DrawConditionalFormattingPreviewBase {
        public DrawColorScaleConditionalFormattingPreview(DevExpress.XtraSpreadsheet.Forms.ColorScaleConditionalFormattingViewInfo viewInfo, System.Windows.Media.DrawingContext drawingContext, System.Windows.Rect drawingRectangle) : base(drawingContext, drawingRectangle) {
        }
        public override void Draw() {
        }
    }
}
