// Stand-in for the scheduler's time scale base (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using DevExpress.Garsator.Core;
using DevExpress.Mvvm;

namespace DevExpress.Garsator.Scheduling {
	/// <summary>
	/// GetTimeRange and GetDisplayTexts return default; neither changed event is ever raised here.
	/// </summary>
	public abstract class TimeScaleBase : DependencyObject, ITimeScale {
		public bool ShowHeaders { get; set; }
		public bool IsEnabled { get; set; }
		internal SchedulerControl Scheduler { get; set; }
		public virtual DateTimeRange GetTimeRange(DateTime date, out bool workTime) { workTime = default; return default; }
		public event EventHandler<ValueChangedEventArgs<bool>> IsEnabledChanged;
		public event EventHandler<ValueChangedEventArgs<bool>> ShowHeadersChanged;
		public IEnumerable<string> GetDisplayTexts(DateTimeRange range) { return default; }
	}
}
