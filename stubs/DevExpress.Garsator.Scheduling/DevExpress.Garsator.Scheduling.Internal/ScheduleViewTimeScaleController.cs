// Stand-in for the scheduler's timeline time scale controller (absent framework).
using System;
using System.Collections.ObjectModel;
using DevExpress.Mvvm;

namespace DevExpress.Garsator.Scheduling.Internal {
	public class ScheduleViewTimeScaleController : ITimeScaleController {
		public int IntervalCount { get; }
		public ObservableCollection<ITimeScale> VisibleTimeScales { get; }
		public TimeSpan TimeSpanPerPixel { get; }
		public ITimeScale GetMainTimeScale() { return default; }
		public DateTimeRange GetNextTimeRange(DateTime date) { return default; }
		public DateTimeRange GetPrevTimeRange(DateTime date) { return default; }
		public bool GetIsTimeScaleVisible(ITimeScale timeScale) { return default; }
		public void UpdateTimeSpanPerPixelIfNeeded(double width) { }
		public DateTime Start { get; }
	}
}
