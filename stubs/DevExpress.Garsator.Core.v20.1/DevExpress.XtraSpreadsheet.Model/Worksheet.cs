// Stand-in for the control suite's worksheet model (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class Worksheet {
        public WorksheetProperties Properties { get; set; }
    }
}
