// Stand-in for the control suite's time format info (absent framework).
namespace DevExpress.XtraScheduler.Drawing {
	public class TimeFormatInfo {
	}
}
