// Stand-in for the control suite's data bar rule preview drawer of the spreadsheet assembly (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Forms {
    public class DrawDataBarConditionalFormattingPreview : DrawConditionalFormattingPreviewBase {
        public DrawDataBarConditionalFormattingPreview(DevExpress.XtraSpreadsheet.ISpreadsheetControl control, DevExpress.XtraSpreadsheet.Forms.DataBarConditionalFormattingViewInfo viewInfo, System.Windows.Media.DrawingContext drawingContext, System.Windows.Rect drawingRectangle) : base(drawingContext, drawingRectangle) {
        }
        public override void Draw() {
        }
    }
}
