// Stand-in for the scheduler's pairing of a time range with a resource (absent framework).
using DevExpress.Mvvm;

namespace DevExpress.Garsator.Scheduling.Internal {
	public class DateTimeRangeResource {
		public DateTimeRange Interval { get; }
		public ResourceItem Resource { get; }
	}
}
