// Stand-in for the control suite's define name dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class DefineNameViewModel : IReferenceEditViewModel {
        public DevExpress.XtraSpreadsheet.ISpreadsheetControl Control { get; set; }
    }
}
