// Stand-in for the control suite's date-time range (absent framework).
using System;

namespace DevExpress.Mvvm {
	public struct DateTimeRange {
		public static readonly DateTimeRange Empty;
		public DateTimeRange(DateTime start, DateTime end) { }
		public DateTimeRange(DateTime start, TimeSpan duration) { }
		public DateTime Start { get; }
		public DateTime End { get; }
	}
}
