// Stand-in for the control suite's built-in cell style (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class BuiltInCellStyle : CellStyleBase {
        public int BuiltInId { get; set; }
    }
}
