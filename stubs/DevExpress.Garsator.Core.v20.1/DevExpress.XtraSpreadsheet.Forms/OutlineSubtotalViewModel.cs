// Stand-in for the control suite's outline subtotal dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class OutlineSubtotalViewModel {
        public System.Collections.Generic.List<string> ColumnNames { get; set; }
        public System.Collections.Generic.List<int> SubtotalColumnIndices { get; set; }
        public void RemoveAll() {
        }
    }
}
