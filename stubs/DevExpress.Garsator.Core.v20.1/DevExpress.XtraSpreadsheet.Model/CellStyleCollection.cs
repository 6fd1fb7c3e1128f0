// Stand-in for the control suite's cell style collection (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class CellStyleCollection {
        public CellStyleBase this[int index] { get { return default; } }
        public CellStyleBase Normal { get; set; }
    }
}
