// Stand-in for the scheduler's time zone engine base (absent framework).
using System;
namespace DevExpress.XtraScheduler.Native {
	public class TimeZoneEngineBase {
		public static DateTime ConvertTime(DateTime dateTime, TimeZoneInfo sourceTimeZone, TimeZoneInfo destinationTimeZone) { return default; }
		public static TimeZoneInfo FindSystemTimeZoneById(string id) { return default; }
	}
}
