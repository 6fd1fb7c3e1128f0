// Stand-in for the control suite's time format info (absent framework).
namespace DevExpress.XtraScheduler.Drawing {
	public class TimeFormatInfo {
		public string HourOnlyFormat { get; }
		public string MinutesOnlyFormat { get; }
		public string TimeDesignatorOnlyFormat { get; }
		public void Initialize() { }
	}
}
