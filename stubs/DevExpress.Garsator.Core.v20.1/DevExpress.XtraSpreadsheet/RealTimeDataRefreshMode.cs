// Stand-in for the control suite's real-time data refresh mode (absent framework).
namespace DevExpress.XtraSpreadsheet {
    public enum RealTimeDataRefreshMode {
        Automatic
    }
}
