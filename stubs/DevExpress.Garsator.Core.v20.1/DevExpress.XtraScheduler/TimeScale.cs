// Stand-in for the scheduler engine's time scale (absent framework).
namespace DevExpress.XtraScheduler {
	public abstract class TimeScale {
		public bool Visible { get; set; }
		public bool Enabled { get; set; }
	}
}
