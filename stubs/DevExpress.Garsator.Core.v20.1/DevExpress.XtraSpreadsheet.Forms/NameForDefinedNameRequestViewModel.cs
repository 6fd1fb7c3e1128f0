// Stand-in for the control suite's name for defined name request dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class NameForDefinedNameRequestViewModel {
        public string GetOldName() { return default; }
    }
}
