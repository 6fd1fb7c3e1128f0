// Stand-in for the report's group footer band (absent framework).
namespace DevExpress.XtraReports.UI {
    public class GroupFooterBand : GroupBand {
    }
}
