// Stand-in for the control suite's time span range (absent framework).
using System;

namespace DevExpress.Mvvm {

	public struct TimeSpanRange {
		public static readonly TimeSpanRange Zero;
		public static readonly TimeSpanRange Day;
		public TimeSpanRange(TimeSpan start, TimeSpan end) { Start = start; End = end; }
		public TimeSpan Start { get; }
		public TimeSpan End { get; }
	}
}
