// Stand-in for the scheduler's list view base (absent framework).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DevExpress.Mvvm;
using DevExpress.Garsator.Scheduling.VisualData;

namespace DevExpress.Garsator.Scheduling {
	/// <summary>
	/// Zoom, rounding and visibility overrides do nothing or return default; VisualData casts
	/// base.VisualData to ListViewVisualDataBase, so a value of another type throws
	/// InvalidCastException.
	/// </summary>
	public abstract class ListViewBase : ViewBase {
		public override void ZoomIn() { }
		public override void ZoomOut() { }
		public override DateTimeRange RoundSelectedInterval(DateTimeRange interval) { return default; }
		public override void EnsureResourceVisible(ResourceItem resource) { }
		internal override bool CanZoomIn() { return default; }
		internal override bool CanZoomOut() { return default; }
		internal override void SetContextMenuPlacementTarget() { }
		protected override ReadOnlyObservableCollection<DateTimeRange> CreateVisibleIntervals() { return default; }
		protected abstract IDisposable CreateVisibleIntervalsBinding(ObservableCollection<DateTimeRange> targetVisibleIntervals);
		internal abstract IEnumerable<AppointmentItem> GetLayoutAppointments(DateTimeRange interval);
		internal abstract IEnumerable<DateTimeRange> GetIntervals();
		internal void UnSubscribeSelection() { }
		internal new ListViewVisualDataBase VisualData {
			get { return (ListViewVisualDataBase)base.VisualData; }
			set { base.VisualData = value; }
		}
	}
}
