// Stand-in for the control suite's format picture dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class FormatPictureViewModel {
        public DevExpress.Office.DocumentUnit DefaultUnit { get; set; }
        public float MaxSizeValueInUIUnits { get; set; }
        public bool RotationEnabled { get; set; }
        public void ResetPictureTab() {
        }
        public void ResetSizesTab() {
        }
    }
}
