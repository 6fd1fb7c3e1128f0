// Stand-in for the control suite's worksheet print setup (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class PrintSetup {
        public bool BlackAndWhite { get; set; }
    }
}
