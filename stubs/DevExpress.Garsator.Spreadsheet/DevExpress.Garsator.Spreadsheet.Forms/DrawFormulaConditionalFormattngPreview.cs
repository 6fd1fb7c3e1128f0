// Stand-in for the control suite's formula rule preview drawer of the spreadsheet assembly (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Forms {
    public class DrawFormulaConditionalFormattngPreview : DrawConditionalFormattingPreviewBase {
        public DrawFormulaConditionalFormattngPreview(DevExpress.XtraSpreadsheet.ISpreadsheetControl control, object format, System.Windows.Media.DrawingContext drawingContext, System.Windows.Rect drawingRectangle) : base(drawingContext, drawingRectangle) {
        }
        public override void Draw() {
        }
    }
}
