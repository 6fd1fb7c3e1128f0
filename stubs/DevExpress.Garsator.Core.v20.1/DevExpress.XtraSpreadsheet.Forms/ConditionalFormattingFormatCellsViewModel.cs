// Stand-in for the control suite's conditional formatting format cells dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class ConditionalFormattingFormatCellsViewModel {
        public void SetNoBorders() {
        }
        public void SetOutlineBorders() {
        }
        public NumberFormatViewModel NumberFormatViewModel { get; set; }
        public void Clear() {
        }
    }
}
