// Stand-in for the report's control style (absent framework).
namespace DevExpress.XtraReports.UI {
    public class XRControlStyle {
    }
}
