// Stand-in for the report's group band (absent framework).
namespace DevExpress.XtraReports.UI {
    public class GroupBand : Band {
        public int Level { get; set; }
    }
}
