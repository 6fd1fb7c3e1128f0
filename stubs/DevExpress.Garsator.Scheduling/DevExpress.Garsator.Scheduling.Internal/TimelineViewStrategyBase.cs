// Stand-in for the scheduler's timeline view strategy base (absent framework).
using System;
using DevExpress.Mvvm;
using DevExpress.XtraScheduler;
using DevExpress.Garsator.Scheduling.VisualData;

namespace DevExpress.Garsator.Scheduling.Internal {
	public class TimelineViewStrategyBase {
		public ITimeScaleController ScaleController { get; }
		public void ZoomIn() { }
		public void ZoomOut() { }
		public bool CanZoomIn() { return default; }
		public bool CanZoomOut() { return default; }
		public void NavigateCore(DateTime start, bool forward) { }
		public void OnIsActiveChanged() { }
		public void OnStartChanged(DateTime start) { }
		public void AfterStartChanged(Action baseAfterStartChanged) { }
		public void OnIntervalCountChanged() { }
		public void OnWorkDaysChanged() { }
		public void OnWorkTimeChanged() { }
		public void OnTimeScalesCollectionChanged() { }
		public void OnScaleIsEnabledChanged() { }
		public void OnScaleShowHeadersChanged() { }
		public DateTimeRange CreateDefaultSelectedInterval() { return default; }
		public void MakeAppointmentVisible(AppointmentItem appointment) { }
		public void CalculateVisibleIntervals(DateTime start, TimeIntervalCollection result) { }
		public IViewVisualData CreateVisualData() { return default; }
	}
}
