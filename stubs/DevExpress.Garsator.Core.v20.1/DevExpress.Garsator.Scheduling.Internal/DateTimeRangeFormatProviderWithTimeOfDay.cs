// Stand-in for the scheduler's date-time range format provider that shows the time of day (absent framework).
using System;

namespace DevExpress.Garsator.Scheduling.Internal {
	public class DateTimeRangeFormatProviderWithTimeOfDay : IFormatProvider {
		public object GetFormat(Type formatType) { return default; }
	}
}
