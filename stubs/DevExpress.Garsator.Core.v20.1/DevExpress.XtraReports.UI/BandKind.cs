// Stand-in for the report's band kinds (absent framework).
namespace DevExpress.XtraReports.UI {
    public enum BandKind {
        None
    }
}
