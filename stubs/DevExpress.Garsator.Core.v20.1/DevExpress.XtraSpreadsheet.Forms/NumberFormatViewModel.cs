// Stand-in for the control suite's number format view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class NumberFormatViewModel {
        public string NumberFormat { get; set; }
    }
}
