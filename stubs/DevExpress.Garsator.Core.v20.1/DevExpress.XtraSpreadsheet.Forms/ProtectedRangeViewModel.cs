// Stand-in for the control suite's protected range dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class ProtectedRangeViewModel : IReferenceEditViewModel {
        public DevExpress.XtraSpreadsheet.ISpreadsheetControl Control { get; set; }
        public string Password { get; set; }
        public bool HasPassword { get; set; }
        public bool PasswordChanged { get; set; }
        public void EditPermissions() {
        }
    }
}
