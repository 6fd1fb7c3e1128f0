// Stand-in for the scheduler's time scale contract (absent framework).
using DevExpress.Mvvm;

namespace DevExpress.Garsator.Scheduling {
	public interface ITimeScale {
		bool ShowHeaders { get; }
		bool IsEnabled { get; }
		DateTimeRange GetTimeRange(System.DateTime date, out bool workTime);
	}
}
