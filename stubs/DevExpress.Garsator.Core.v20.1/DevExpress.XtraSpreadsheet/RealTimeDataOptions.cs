// Stand-in for the control suite's spreadsheet engine options (absent framework).
namespace DevExpress.XtraSpreadsheet {
    public class RealTimeDataOptions : SpreadsheetNotificationOptions {
        public RealTimeDataRefreshMode RefreshMode { get; set; }
        public int ThrottleInterval { get; set; }
    }
}
