// Stand-in for the report's band (absent framework).
namespace DevExpress.XtraReports.UI {
    public class Band {
        public BandKind BandKind { get; set; }
    }
}
