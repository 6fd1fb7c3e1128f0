// Stand-in for the control suite's reference editor selection mode (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public enum ReferenceEditSelectionMode {
        NonContiguous
    }
}
