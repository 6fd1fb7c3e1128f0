// Stand-in for the control suite's worksheet properties (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class WorksheetProperties {
        public PrintSetup PrintSetup { get; set; }
    }
}
