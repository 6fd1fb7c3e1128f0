// Stand-in for the report's group header band (absent framework).
namespace DevExpress.XtraReports.UI {
    public class GroupHeaderBand : GroupBand {
    }
}
