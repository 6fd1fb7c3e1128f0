// Stand-in for the scheduler's date-time range format provider that shows dates only (absent framework).
using System;

namespace DevExpress.Garsator.Scheduling.Internal {
	public class DateTimeRangeFormatProviderWithDateOnly : IFormatProvider {
		public object GetFormat(Type formatType) { return default; }
	}
}
