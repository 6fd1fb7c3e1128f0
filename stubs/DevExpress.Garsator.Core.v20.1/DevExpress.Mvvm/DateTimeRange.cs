// Stand-in for the control suite's date-time range (absent framework).
using System;

namespace DevExpress.Mvvm {

	public struct DateTimeRange {
		public static readonly DateTimeRange Empty;
		public DateTimeRange(DateTime start, DateTime end) { Start = start; End = end; }
		public DateTimeRange(DateTime start, TimeSpan duration) { Start = start; End = default; }
		public DateTime Start { get; }
		public DateTime End { get; }
	}
}
