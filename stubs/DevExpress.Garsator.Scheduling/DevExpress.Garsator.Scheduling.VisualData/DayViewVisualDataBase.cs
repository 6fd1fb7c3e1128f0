// Stand-in for the scheduler's day view visual data base (absent framework).
using System;
using System.ComponentModel;
using DevExpress.Mvvm;

namespace DevExpress.Garsator.Scheduling.VisualData {
	public class DayViewVisualDataBase : ViewVisualData, INotifyPropertyChanged {
		public event PropertyChangedEventHandler PropertyChanged;
		public int DayCount { get; }
		public TimeSpan CalcBottomRowTime() { return default; }
		public void EnsureIntervalVisible(DateTimeRange interval) { }
		public void SetTopRowTime() { }
		public void UpdateTimeIndicators() { }
		public void RecalcTimeMarkerVisibility() { }
		public void CreateCellContainers() { }
		public void InvalidateCells() { }
	}
}
