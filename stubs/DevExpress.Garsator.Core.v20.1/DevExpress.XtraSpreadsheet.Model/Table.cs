// Stand-in for the control suite's table model (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class Table {
        public string Comment { get; set; }
    }
}
