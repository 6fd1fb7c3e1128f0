// Stand-in for the report summary's running ranges (absent framework).
namespace DevExpress.XtraReports.UI {
    public enum SummaryRunning {
        None
    }
}
