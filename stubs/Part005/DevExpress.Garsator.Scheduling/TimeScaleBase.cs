// Stand-in for the scheduler's time scale base (absent framework).
using System;
using System.Collections.Generic;
using DevExpress.Garsator.Core;
using DevExpress.Mvvm;

namespace DevExpress.Garsator.Scheduling {
	public class TimeScaleBase : SchedulerFrameworkComponent, ITimeScale {
		public SchedulerControl Scheduler { get; }
		public bool ShowHeaders { get; }
		public bool IsEnabled { get; }
		public event EventHandler<ValueChangedEventArgs<bool>> IsEnabledChanged;
		public event EventHandler<ValueChangedEventArgs<bool>> ShowHeadersChanged;
		public DateTimeRange GetTimeRange(DateTime date, out bool workTime) { workTime = default; return default; }
		public IEnumerable<string> GetDisplayTexts(DateTimeRange range) { return default; }
	}
}
