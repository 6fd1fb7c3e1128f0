// Stand-in for the control suite's format as table dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class FormatAsTableViewModel {
        public FormatAsTableViewModel(DevExpress.XtraSpreadsheet.ISpreadsheetControl control) {
        }
        public string Reference { get; set; }
        public string Style { get; set; }
        public bool HasHeaders { get; set; }
    }
}
