// Stand-in for the scheduler's time scale controller contract (absent framework).
using System;
using DevExpress.Mvvm;

namespace DevExpress.Garsator.Scheduling.Internal {
	public interface ITimeScaleController {
		int IntervalCount { get; }
		ITimeScale GetMainTimeScale();
		DateTimeRange GetNextTimeRange(DateTime date);
		DateTimeRange GetPrevTimeRange(DateTime date);
		DateTime Start { get; }
	}
}
