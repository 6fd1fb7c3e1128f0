// Stand-in for the control suite's password request dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class PasswordRequestViewModel {
        public string GetFileName() { return default; }
    }
}
