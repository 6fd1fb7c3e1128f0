// Stand-in for the control suite's simple filter view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class SimpleFilterViewModel {
        public string BlankValue { get; set; }
        public bool BlankValueChecked { get; set; }
    }
}
