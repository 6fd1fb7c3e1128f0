// Stand-in for the control suite's top10 filter dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class Top10FilterViewModel {
        public System.Collections.Generic.IEnumerable<object> OrderDataSource { get; set; }
        public System.Collections.Generic.IEnumerable<object> TypeDataSource { get; set; }
    }
}
