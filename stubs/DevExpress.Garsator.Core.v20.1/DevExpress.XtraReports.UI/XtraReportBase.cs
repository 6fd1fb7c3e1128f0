// Stand-in for the report document base (absent framework).
namespace DevExpress.XtraReports.UI {
    public class XtraReportBase {
    }
}
