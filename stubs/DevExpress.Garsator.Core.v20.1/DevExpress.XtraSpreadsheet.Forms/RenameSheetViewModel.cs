// Stand-in for the control suite's rename sheet dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class RenameSheetViewModel {
        public System.Collections.Generic.IEnumerable<char> GetRestrictedCharacters() { return default; }
    }
}
