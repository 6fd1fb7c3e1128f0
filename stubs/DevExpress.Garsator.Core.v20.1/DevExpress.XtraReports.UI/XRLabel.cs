// Stand-in for the report label control (absent framework).
namespace DevExpress.XtraReports.UI {
    public class XRLabel : XRControl {
        public XRSummary Summary { get; set; }
    }
}
