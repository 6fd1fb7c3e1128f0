// Stand-in for the scheduler's time zone type converter (absent framework).
using System.ComponentModel;

namespace DevExpress.Garsator.Scheduling.Common {
	public class TimeZoneInfoTypeConverter : TypeConverter {
	}
}
