// Stand-in for the report control (absent framework).
namespace DevExpress.XtraReports.UI {
    public class XRControl {
    }
}
