// Stand-in for the report label's summary settings (absent framework).
namespace DevExpress.XtraReports.UI {
    public class XRSummary {
        public SummaryRunning Running { get; set; }
    }
}
