// Stand-in for the report cross-tab's cell (absent framework).
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.UI.CrossTab {
    public class XRCrossTabCell : XRControl {
    }
}
