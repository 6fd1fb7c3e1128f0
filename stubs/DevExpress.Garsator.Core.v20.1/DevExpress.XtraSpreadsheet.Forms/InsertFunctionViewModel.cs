// Stand-in for the control suite's insert function dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class InsertFunctionViewModel {
        public System.Collections.IEnumerable GetFunctionCategories() { return default; }
    }
}
