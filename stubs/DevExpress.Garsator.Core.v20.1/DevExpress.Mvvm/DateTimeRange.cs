// Stand-in for the control suite's date-time range (absent framework).
using System;

namespace DevExpress.Mvvm {
	/// <summary>
	/// Constructors here ignore their arguments and == and != both return false, while the library
	/// stores the bounds and compares them.
	/// </summary>
	public struct DateTimeRange {
		public static readonly DateTimeRange Empty;
		public DateTimeRange(DateTime start, DateTime end) { }
		public DateTimeRange(DateTime start, TimeSpan duration) { }
		public DateTime Start { get; }
		public DateTime End { get; }
        public bool IsValid { get { return default; } }
        public TimeSpan Duration { get { return default; } }
        public static bool operator ==(DateTimeRange range1, DateTimeRange range2) { return default; }
        public static bool operator !=(DateTimeRange range1, DateTimeRange range2) { return default; }
        public bool IsEmpty { get { return default; } }
        public bool IntersectsWith(DateTimeRange range, bool includeBounds) { return default; }
        public DateTimeRange Union(DateTimeRange range) { return default; }
        public bool Contains(DateTime date, bool includeEnd) { return default; }
        public DateTimeRange Intersect(DateTimeRange range, bool includeBounds) { return default; }
        public override bool Equals(object obj) { return default; }
        public override int GetHashCode() { return default; }
		public bool IntersectsWith(DateTimeRange range) { return default; }
		public string ToString(IFormatProvider provider) { return default; }
    }
}
