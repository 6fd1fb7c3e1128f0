// Stand-in for the scheduler's timeline date header view model (absent framework).
namespace DevExpress.Garsator.Scheduling.VisualData {
	public class TimelineDateHeaderViewModel {
		public double Row { get; }
		public double RowSpan { get; }
		public double Column { get; }
		public double ColumnSpan { get; }
		public double ColumnsCount { get; }
	}
}
