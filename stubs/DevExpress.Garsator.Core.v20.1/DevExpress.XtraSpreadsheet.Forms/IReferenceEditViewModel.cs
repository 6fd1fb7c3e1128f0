// Stand-in for the control suite's reference-editing dialog view model contract (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public interface IReferenceEditViewModel {
        DevExpress.XtraSpreadsheet.ISpreadsheetControl Control { get; }
    }
}
