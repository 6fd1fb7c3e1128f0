// Stand-in for the control suite's icon set rule preview drawer of the spreadsheet assembly (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Forms {
    public class DrawIconSetConditionalFormattingPreview : DrawConditionalFormattingPreviewBase {
        public DrawIconSetConditionalFormattingPreview(DevExpress.XtraSpreadsheet.ISpreadsheetControl control, DevExpress.XtraSpreadsheet.Forms.IconSetConditionalFormattingViewInfo viewInfo, System.Windows.Media.DrawingContext drawingContext, System.Windows.Rect drawingRectangle) : base(drawingContext, drawingRectangle) {
        }
        public override void Draw() {
        }
    }
}
