// Stand-in for the scheduler's timeline date header view model (absent framework).
using System.Collections.Generic;
using DevExpress.Mvvm;

namespace DevExpress.Garsator.Scheduling.VisualData {
	public class TimelineDateHeaderViewModel {
		public TimelineDateHeaderViewModel(SchedulerControl scheduler, DateTimeRange interval, ResourceItem resource, IEnumerable<string> displayTexts) { }
		public double Row { get; }
		public double RowSpan { get; }
		public double Column { get; }
		public double ColumnSpan { get; }
		public double ColumnsCount { get; }
	}
}
