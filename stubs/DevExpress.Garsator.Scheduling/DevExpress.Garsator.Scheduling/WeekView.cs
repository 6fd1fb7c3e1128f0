// Stand-in for the scheduler's week view (absent framework).
using System;
using DevExpress.XtraScheduler;

namespace DevExpress.Garsator.Scheduling {
	/// <summary>
	/// Navigation overrides are empty; Type and CalculateVisibleIntervals return default.
	/// </summary>
	public class WeekView : DayViewBase {
		public override ViewType Type { get { return default; } }
		public override void NavigateForward() { }
		public override void NavigateBackward() { }
		internal override void NavigateNextInterval() { }
		internal override void NavigatePrevInterval() { }
		internal override TimeIntervalCollection CalculateVisibleIntervals(DateTime start) { return default; }
		protected override void OnStartChangedCore(DateTime newValue) { }
	}
}
